/*
 * Data-free Game component marked for Any events on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Game,
Event(EventTarget.Any),
Event(EventTarget.Any, EventType.Removed)
]
public sealed class LevelFailedComponent : IComponent
{

}
