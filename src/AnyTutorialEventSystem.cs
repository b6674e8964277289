/// <summary>
/// Broadcasts the Tutorial flag being added to any game entity to every listener registered
/// anywhere in the game context. The collector gathers entities that gained the flag, and Filter
/// drops any that lost it again before Execute runs. For each remaining entity, the listener
/// group's entities are gathered into the reused _entityBuffer. Each listener entity's list is
/// copied into _listenerBuffer before the calls, so a callback that changes registrations does not
/// alter the list being walked. For example, two flagged entities and three listener entities
/// holding two listeners each give twelve calls.
/// </summary>
public sealed class AnyTutorialEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly Entitas.IGroup<GameEntity> _listeners;
    private readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IAnyTutorialListener> _listenerBuffer;
    public AnyTutorialEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyTutorialListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyTutorialListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.Tutorial));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.isTutorial;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            foreach (GameEntity listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyTutorialListener.value);
                foreach (IAnyTutorialListener listener in _listenerBuffer) {
                    listener.OnAnyTutorial(e);
                }
            }
        }
    }
}
