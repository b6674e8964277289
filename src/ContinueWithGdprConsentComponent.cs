/*
 * Unique App bool, which GameController sets from its own field after Initialize.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Unique,
Event(EventTarget.Any)
]
public sealed class ContinueWithGdprConsentComponent : IComponent
{
    public bool Value;
}
