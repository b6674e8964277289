/*
 * Request for an impact haptic; its entity is destroyed during cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Cleanup(CleanupMode.DestroyEntity),
]
public sealed class TapticImpactFeedbackComponent : IComponent
    {
    public ImpactFeedback Value;
}
