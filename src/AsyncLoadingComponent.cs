/*
 * Data-free App component marked for Any events on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Event(EventTarget.Any),
Event(EventTarget.Any, EventType.Removed)
]
public sealed class AsyncLoadingComponent : IComponent
{

}
