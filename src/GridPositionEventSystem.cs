/// <summary>
/// Passes a game entity's GridPosition value to the listeners attached to that entity when it gains
/// the component. Filter requires both GridPosition and a GridPositionListener component when
/// Execute runs. Entities that lost either after collection are skipped. The component is read once
/// per entity before the calls, so every listener of that entity receives the same Value. Listeners
/// are copied into _listenerBuffer first, so registrations changed during a callback do not disturb
/// the loop.
/// </summary>
public sealed class GridPositionEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<IGridPositionListener> _listenerBuffer;
    public GridPositionEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IGridPositionListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.GridPosition));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.hasGridPosition && entity.hasGridPositionListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            GridPositionComponent component = e.gridPosition;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gridPositionListener.value);
            foreach (IGridPositionListener listener in _listenerBuffer) {
                listener.OnGridPosition(e, component.Value);
            }
        }
    }
}
