/*
 * Unique flag marking the one entity whose view is the app canvas.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Unique
]
public sealed class AppCanvasComponent : IComponent
{

}
