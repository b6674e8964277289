/*
 * View under which an entity's own view is placed when created.
 */
using Entitas;

public sealed class ParentComponent : IComponent
{
    public IView Value;
}
