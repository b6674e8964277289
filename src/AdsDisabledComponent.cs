/*
 * Data-free App flag, prefix "are", marked for Any events on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
FlagPrefix("are"),
Event(EventTarget.Any),
Event(EventTarget.Any, EventType.Removed)
]
public sealed class AdsDisabledComponent : IComponent
{

}
