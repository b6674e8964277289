/*
 * Data-free Input component, marked for a Self event when added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Input,
Event(EventTarget.Self)
]
public sealed class DestroyedInputComponent : IComponent
{

}
