/// <summary>
/// Notifies the listeners attached to a game entity when its TileFilled component is removed. The
/// collector reacts to removal. Filter keeps the entity only if TileFilled is still absent and a
/// TileFilledRemovedListener component is present at execution. So a component that was removed and
/// added back before Execute produces no call. Listeners are copied into _listenerBuffer first, so
/// registrations changed inside a callback do not disturb the loop.
/// </summary>
public sealed class TileFilledRemovedEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<ITileFilledRemovedListener> _listenerBuffer;
    public TileFilledRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<ITileFilledRemovedListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(GameMatcher.TileFilled));
    }
    protected override bool Filter(GameEntity entity) {
        return !entity.hasTileFilled && entity.hasTileFilledRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.tileFilledRemovedListener.value);
            foreach (ITileFilledRemovedListener listener in _listenerBuffer) {
                listener.OnTileFilledRemoved(e);
            }
        }
    }
}
