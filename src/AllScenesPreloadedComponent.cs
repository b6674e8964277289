/*
 * Data-free App flag, prefix "are", marked for an Any event on add.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
FlagPrefix("are"),
Event(EventTarget.Any)
]
public sealed class AllScenesPreloadedComponent : IComponent
{

}
