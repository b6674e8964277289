/// <summary>
/// Passes a game entity's LevelShape Tiles to the listeners attached to that entity whenever it
/// gains the component. Filter requires both LevelShape and a LevelShapeListener component at
/// execution time, so entities without listeners are skipped. The component is read once per entity
/// before any listener runs, and its Tiles go to each call. Listeners are first copied into the
/// reused _listenerBuffer, so callbacks may change registrations.
/// </summary>
public sealed class LevelShapeEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<ILevelShapeListener> _listenerBuffer;
    public LevelShapeEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<ILevelShapeListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.LevelShape));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.hasLevelShape && entity.hasLevelShapeListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            LevelShapeComponent component = e.levelShape;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.levelShapeListener.value);
            foreach (ILevelShapeListener listener in _listenerBuffer) {
                listener.OnLevelShape(e, component.Tiles);
            }
        }
    }
}
