/*
 * Unique App flag, prefix "are"; GameController sets it as Start's last step.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Unique,
FlagPrefix("are"),
Event(EventTarget.Any)
]
public sealed class AllServicesInitializedComponent : IComponent
{

}
