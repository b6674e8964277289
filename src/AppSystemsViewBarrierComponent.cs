/*
 * Data-free App component with no further attributes or fields.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App
]
public sealed class AppSystemsViewBarrierComponent : IComponent
{

}
