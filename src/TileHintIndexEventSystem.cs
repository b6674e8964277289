/// <summary>
/// Passes a game entity's TileHintIndex value to the listeners attached to that entity when it
/// gains the component. Filter requires both TileHintIndex and a TileHintIndexListener component at
/// execution time. Entities that lost either after collection are therefore skipped. The component
/// is read once per entity before the listener loop. Listeners are copied into the reused
/// _listenerBuffer, so callbacks may change registrations without disturbing the iteration.
/// </summary>
public sealed class TileHintIndexEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<ITileHintIndexListener> _listenerBuffer;
    public TileHintIndexEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<ITileHintIndexListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.TileHintIndex));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.hasTileHintIndex && entity.hasTileHintIndexListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            TileHintIndexComponent component = e.tileHintIndex;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.tileHintIndexListener.value);
            foreach (ITileHintIndexListener listener in _listenerBuffer) {
                listener.OnTileHintIndex(e, component.Value);
            }
        }
    }
}
