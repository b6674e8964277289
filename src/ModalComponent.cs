/*
 * Data-free Game component with no events, options or fields.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Game
]
public sealed class ModalComponent : IComponent
{

}
