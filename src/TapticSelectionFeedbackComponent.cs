/*
 * Flag requesting a selection haptic; its entity is destroyed during cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Cleanup(CleanupMode.DestroyEntity),
]
public sealed class TapticSelectionFeedbackComponent : IComponent
{
}
