/*
 * Per-asset view pool, looked up by its unique Id, the asset name.
 */
using DesperateDevs.Utils;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class ObjectPoolComponent : IComponent
{
    [PrimaryEntityIndex]
    public string Id;
    public ObjectPool<IView> Value;
}
