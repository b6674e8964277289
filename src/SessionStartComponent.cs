/*
 * Unique App component holding one DateTime value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Unique
]
public sealed class SessionStartComponent : IComponent
{
    public System.DateTime Value;
}
