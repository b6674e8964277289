/// <summary>
/// Passes a game entity's TileFilled value to the listeners attached to that entity when it gains
/// the component. Filter requires TileFilled and a TileFilledListener component at execution, so an
/// entity that lost either after collection is skipped. The component is read once per entity,
/// before the calls. Listeners are copied into the reused _listenerBuffer, so changes to
/// registrations during OnTileFilled do not affect the current pass.
/// </summary>
public sealed class TileFilledEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<ITileFilledListener> _listenerBuffer;
    public TileFilledEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<ITileFilledListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.TileFilled));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.hasTileFilled && entity.hasTileFilledListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            TileFilledComponent component = e.tileFilled;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.tileFilledListener.value);
            foreach (ITileFilledListener listener in _listenerBuffer) {
                listener.OnTileFilled(e, component.Value);
            }
        }
    }
}
