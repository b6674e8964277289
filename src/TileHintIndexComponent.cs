/*
 * Game int component marked for Self events on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Game,
Event(EventTarget.Self),
Event(EventTarget.Self, EventType.Removed)
]
public sealed class TileHintIndexComponent : IComponent
{
    public int Value;
}
