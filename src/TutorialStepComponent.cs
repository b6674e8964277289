/*
 * Game int component, marked for an Any event when added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Game,
Event(EventTarget.Any)
]
public sealed class TutorialStepComponent : IComponent
{
    public int Value;
}
