/*
 * App component keyed by any object through a primary entity index.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App
]
public sealed class PendingInitializationComponent : IComponent
{
    [PrimaryEntityIndex]
    public object Value;
}
