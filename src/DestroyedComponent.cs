/*
 * Flag that fires self listeners when added; its entities are destroyed during cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Game,
Event(EventTarget.Self, EventType.Added, 999),
Cleanup(CleanupMode.DestroyEntity)
]
public sealed class DestroyedComponent : IComponent
{

}
