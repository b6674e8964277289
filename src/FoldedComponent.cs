/*
 * Game component holding a bool, three Vector2Int grid values and RemainingFolds; marked for Self
 * events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Game,
Event(EventTarget.Self)
]
public sealed class FoldedComponent : IComponent
{
    public bool Success;
    public UnityEngine.Vector2Int Direction;
    public UnityEngine.Vector2Int Source;
    public UnityEngine.Vector2Int Previous;
    public int RemainingFolds;
}
