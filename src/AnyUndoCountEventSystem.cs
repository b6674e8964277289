/// <summary>
/// Sends the UndoCount value of any game entity that gains the component to every listener in the
/// AnyUndoCountListener group. Filter skips entities that no longer have the component by the time
/// Execute runs. The component is read once per entity, before the listener loops, and its Value is
/// passed with the entity. Listener entities are gathered into the reused _entityBuffer, and each
/// one's listeners are copied into _listenerBuffer. Registrations changed inside a callback
/// therefore do not affect the current pass.
/// </summary>
public sealed class AnyUndoCountEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly Entitas.IGroup<GameEntity> _listeners;
    private readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IAnyUndoCountListener> _listenerBuffer;
    public AnyUndoCountEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyUndoCountListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyUndoCountListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.UndoCount));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.hasUndoCount;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            UndoCountComponent component = e.undoCount;
            foreach (GameEntity listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyUndoCountListener.value);
                foreach (IAnyUndoCountListener listener in _listenerBuffer) {
                    listener.OnAnyUndoCount(e, component.Value);
                }
            }
        }
    }
}
