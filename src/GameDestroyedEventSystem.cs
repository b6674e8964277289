/// <summary>
/// Notifies the listeners attached to a game entity when that same entity gains the Destroyed flag.
/// Filter checks the flag and a GameDestroyedListener component at execution, so an entity lacking
/// either is skipped. For example, an entity flagged and then unflagged before Execute produces no
/// call. Its listener list is copied into the reused _listenerBuffer, so a listener that
/// unregisters inside OnDestroyed does not break the loop.
/// </summary>
public sealed class GameDestroyedEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<IGameDestroyedListener> _listenerBuffer;
    public GameDestroyedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IGameDestroyedListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.Destroyed));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.isDestroyed && entity.hasGameDestroyedListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameDestroyedListener.value);
            foreach (IGameDestroyedListener listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}
