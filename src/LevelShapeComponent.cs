/*
 * Game component holding a Vector2Int array, marked for a Self event on add.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Game,
Event(EventTarget.Self)
]
public sealed class LevelShapeComponent : IComponent
{
    public UnityEngine.Vector2Int[] Tiles;
}
