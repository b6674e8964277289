/// <summary>
/// Reports removal of the VibrationEnabled flag from any app entity to every listener in the
/// AnyVibrationEnabledRemovedListener group. The collector reacts to removal, and Filter keeps only
/// entities still without the flag at execution time. An entity whose flag was removed and set
/// again before Execute is therefore not reported. Listener entities go into the reused
/// _entityBuffer, and their lists are copied into _listenerBuffer first. This lets callbacks change
/// registrations without breaking the loop over the copy.
/// </summary>
public sealed class AnyVibrationEnabledRemovedEventSystem : Entitas.ReactiveSystem<AppEntity> {
    private readonly Entitas.IGroup<AppEntity> _listeners;
    private readonly System.Collections.Generic.List<AppEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IAnyVibrationEnabledRemovedListener> _listenerBuffer;
    public AnyVibrationEnabledRemovedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyVibrationEnabledRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<AppEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyVibrationEnabledRemovedListener>();
    }
    protected override Entitas.ICollector<AppEntity> GetTrigger(Entitas.IContext<AppEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(AppMatcher.VibrationEnabled));
    }
    protected override bool Filter(AppEntity entity) {
        return !entity.isVibrationEnabled;
    }
    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        foreach (AppEntity e in entities) {
            foreach (AppEntity listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyVibrationEnabledRemovedListener.value);
                foreach (IAnyVibrationEnabledRemovedListener listener in _listenerBuffer) {
                    listener.OnAnyVibrationEnabledRemoved(e);
                }
            }
        }
    }
}
