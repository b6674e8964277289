/*
 * Game component holding one int, marked for a Self event on add.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Game,
Event(EventTarget.Self)
]
public sealed class TileComponent : IComponent
{
    public int Value;
}
