/*
 * Data-free App component; cleanup destroys each entity that holds it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Cleanup(CleanupMode.DestroyEntity)
]
public sealed class FirebaseMessagingMessageComponent : IComponent
{

}
