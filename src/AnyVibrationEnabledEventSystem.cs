/// <summary>
/// Broadcasts the VibrationEnabled flag being added to any app entity to every listener in the app
/// context's AnyVibrationEnabledListener group. Filter rechecks the flag at execution, so one that
/// was set and cleared before Execute produces no call. For each flagged entity, the listener
/// group's entities are gathered into the reused _entityBuffer. Each one's listeners are copied
/// into _listenerBuffer before calling, so a callback that changes registrations does not change
/// the list being walked.
/// </summary>
public sealed class AnyVibrationEnabledEventSystem : Entitas.ReactiveSystem<AppEntity> {
    private readonly Entitas.IGroup<AppEntity> _listeners;
    private readonly System.Collections.Generic.List<AppEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IAnyVibrationEnabledListener> _listenerBuffer;
    public AnyVibrationEnabledEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyVibrationEnabledListener);
        _entityBuffer = new System.Collections.Generic.List<AppEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyVibrationEnabledListener>();
    }
    protected override Entitas.ICollector<AppEntity> GetTrigger(Entitas.IContext<AppEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AppMatcher.VibrationEnabled));
    }
    protected override bool Filter(AppEntity entity) {
        return entity.isVibrationEnabled;
    }
    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        foreach (AppEntity e in entities) {
            foreach (AppEntity listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyVibrationEnabledListener.value);
                foreach (IAnyVibrationEnabledListener listener in _listenerBuffer) {
                    listener.OnAnyVibrationEnabled(e);
                }
            }
        }
    }
}
