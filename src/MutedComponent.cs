/*
 * Data-free Audio component marked for Any events on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Audio,
Event(EventTarget.Any),
Event(EventTarget.Any, EventType.Removed)
]
public sealed class MutedComponent : IComponent
{

}
