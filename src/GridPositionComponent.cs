/*
 * Game Vector2Int, primary-indexed so no two entities share one; Self events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Game,
Event(EventTarget.Self)
]
public sealed class GridPositionComponent : IComponent
{
    [PrimaryEntityIndex]
    public UnityEngine.Vector2Int Value;
}
