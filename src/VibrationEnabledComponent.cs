/*
 * Unique App flag for haptics being on; both adding and removing it notify listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Unique,
Event(EventTarget.Any),
Event(EventTarget.Any, EventType.Removed)
]
public sealed class VibrationEnabledComponent : IComponent
{

}
