/*
 * Scene view linked to an entity, added once its asset is instantiated.
 */
using Entitas;

public sealed class ViewComponent : IComponent
{
    public IView Value;
}
