/*
 * Builds a dispatcher bound to the given thread, publishes it in the App context on Initialize,
 * and runs its queued work on each Execute call.
 */
using System.Threading;
using DesperateDevs.Threading;
using Entitas;

public sealed class QueueOnMainThreadSystem: IInitializeSystem, IExecuteSystem
{
    private readonly Contexts _contexts;
    private readonly Dispatcher _dispatcher;

    public QueueOnMainThreadSystem(Contexts contexts, Thread mainThread)
    {
        _contexts = contexts;
        _dispatcher = new Dispatcher(mainThread);
    }

    public void Initialize()
    {
        _contexts.app.SetMainThreadDispatcher(_dispatcher);
    }

    public void Execute()
    {
        _dispatcher.Run();
    }
}
