/// <summary>
/// Passes a game entity's Tile value to the listeners attached to that entity whenever it gains the
/// Tile component. Filter requires both Tile and a TileListener component when Execute runs, so
/// entities lacking either are skipped. The component is read once per entity before any listener
/// runs. Listeners are copied into _listenerBuffer first, so callbacks may register or unregister
/// without disturbing iteration.
/// </summary>
public sealed class TileEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<ITileListener> _listenerBuffer;
    public TileEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<ITileListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.Tile));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.hasTile && entity.hasTileListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            TileComponent component = e.tile;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.tileListener.value);
            foreach (ITileListener listener in _listenerBuffer) {
                listener.OnTile(e, component.Value);
            }
        }
    }
}
