/*
 * Data-free Audio component, marked for an Any event when added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Audio,
Event(EventTarget.Any)
]
public sealed class UpBeatComponent : IComponent
{

}
