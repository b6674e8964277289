/*
 * Unique App component exposing the dispatcher that QueueOnMainThreadSystem runs each Execute.
 */
using DesperateDevs.Threading;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
App,
Unique
]
public sealed class MainThreadDispatcherComponent : IComponent
{
    public Dispatcher Value;

}
