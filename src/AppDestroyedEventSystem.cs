/// <summary>
/// Notifies the listeners stored on an app entity itself when that entity gains the Destroyed flag.
/// Filter requires both the flag and an AppDestroyedListener component at execution time, so an
/// entity with no listeners, or one that lost the flag, is skipped. The listener list is copied
/// into the shared _listenerBuffer first, so a listener may unregister during OnDestroyed without
/// disturbing the loop.
/// </summary>
public sealed class AppDestroyedEventSystem : Entitas.ReactiveSystem<AppEntity> {
    private readonly System.Collections.Generic.List<IAppDestroyedListener> _listenerBuffer;
    public AppDestroyedEventSystem(Contexts contexts) : base(contexts.app) {
        _listenerBuffer = new System.Collections.Generic.List<IAppDestroyedListener>();
    }
    protected override Entitas.ICollector<AppEntity> GetTrigger(Entitas.IContext<AppEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AppMatcher.Destroyed));
    }
    protected override bool Filter(AppEntity entity) {
        return entity.isDestroyed && entity.hasAppDestroyedListener;
    }
    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        foreach (AppEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.appDestroyedListener.value);
            foreach (IAppDestroyedListener listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}
