/// <summary>
/// Notifies the listeners attached to a game entity when that entity gains the TileComplete flag.
/// Filter requires the flag and a TileCompleteListener component at execution time. An entity whose
/// flag was cleared after collection, or that has no listeners, produces no calls. The listener
/// list is copied into the reused _listenerBuffer first, so registrations changed inside
/// OnTileComplete do not affect the loop.
/// </summary>
public sealed class TileCompleteEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<ITileCompleteListener> _listenerBuffer;
    public TileCompleteEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<ITileCompleteListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.TileComplete));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.isTileComplete && entity.hasTileCompleteListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.tileCompleteListener.value);
            foreach (ITileCompleteListener listener in _listenerBuffer) {
                listener.OnTileComplete(e);
            }
        }
    }
}
