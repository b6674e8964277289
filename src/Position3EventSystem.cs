/// <summary>
/// Passes a game entity's Position3 value to the listeners attached to that same entity when it
/// gains the component. Filter requires Position3 and a Position3Listener component to both be
/// present when Execute runs. The component is read once per entity before the listener loop.
/// Listeners are copied into the reused _listenerBuffer before calling, so a listener that
/// unregisters during OnPosition3 does not disturb the iteration.
/// </summary>
public sealed class Position3EventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<IPosition3Listener> _listenerBuffer;
    public Position3EventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IPosition3Listener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.Position3));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.hasPosition3 && entity.hasPosition3Listener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            Position3Component component = e.position3;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.position3Listener.value);
            foreach (IPosition3Listener listener in _listenerBuffer) {
                listener.OnPosition3(e, component.Value);
            }
        }
    }
}
