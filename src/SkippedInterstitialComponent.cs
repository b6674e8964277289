/*
 * Data-free App component with no events, options or fields.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App
]
public sealed class SkippedInterstitialComponent : IComponent
{

}
