/*
 * Data-free App component, marked for an Any event when added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Event(EventTarget.Any)
]
public sealed class AppInitializedComponent : IComponent
{

}
