/*
 * Holds the resource name from which an entity's view is instantiated.
 */
using Entitas;

public sealed class AssetComponent : IComponent
{
    public string Value;
}
