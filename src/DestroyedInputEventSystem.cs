/// <summary>
/// Notifies the listeners attached to an input entity when that same entity gains the
/// DestroyedInput flag. Filter requires the flag and a DestroyedInputListener component to both be
/// present when Execute runs. Entities without listeners, or whose flag was cleared after
/// collection, produce no calls. Each entity's listeners are copied into the reused _listenerBuffer
/// before calling, so registrations changed inside OnDestroyedInput do not affect the current pass.
/// </summary>
public sealed class DestroyedInputEventSystem : Entitas.ReactiveSystem<InputEntity> {
    private readonly System.Collections.Generic.List<IDestroyedInputListener> _listenerBuffer;
    public DestroyedInputEventSystem(Contexts contexts) : base(contexts.input) {
        _listenerBuffer = new System.Collections.Generic.List<IDestroyedInputListener>();
    }
    protected override Entitas.ICollector<InputEntity> GetTrigger(Entitas.IContext<InputEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(InputMatcher.DestroyedInput));
    }
    protected override bool Filter(InputEntity entity) {
        return entity.isDestroyedInput && entity.hasDestroyedInputListener;
    }
    protected override void Execute(System.Collections.Generic.List<InputEntity> entities) {
        foreach (InputEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.destroyedInputListener.value);
            foreach (IDestroyedInputListener listener in _listenerBuffer) {
                listener.OnDestroyedInput(e);
            }
        }
    }
}
