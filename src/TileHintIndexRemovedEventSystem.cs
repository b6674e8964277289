/// <summary>
/// Notifies the listeners attached to a game entity when its TileHintIndex component is removed.
/// The collector fires on removal. Filter requires TileHintIndex to still be absent and a
/// TileHintIndexRemovedListener component to be present when Execute runs. An index removed and set
/// again before execution therefore produces no call. The listener list is copied into
/// _listenerBuffer first, so unregistering inside OnTileHintIndexRemoved does not break the loop.
/// </summary>
public sealed class TileHintIndexRemovedEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<ITileHintIndexRemovedListener> _listenerBuffer;
    public TileHintIndexRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<ITileHintIndexRemovedListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(GameMatcher.TileHintIndex));
    }
    protected override bool Filter(GameEntity entity) {
        return !entity.hasTileHintIndex && entity.hasTileHintIndexRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.tileHintIndexRemovedListener.value);
            foreach (ITileHintIndexRemovedListener listener in _listenerBuffer) {
                listener.OnTileHintIndexRemoved(e);
            }
        }
    }
}
