/// <summary>
/// Sends the TutorialStep value of any game entity that gains the component to every listener in
/// the AnyTutorialStepListener group. Filter re-checks that the component is still present at
/// execution, so an entity that lost it in the meantime is skipped. The component is read once per
/// entity before any listener runs, and its Value goes with the entity to each call. Each listener
/// entity's list is copied into _listenerBuffer before iterating. For example, one changed entity
/// and two listener entities with one listener each give two calls carrying the same value.
/// </summary>
public sealed class AnyTutorialStepEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly Entitas.IGroup<GameEntity> _listeners;
    private readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IAnyTutorialStepListener> _listenerBuffer;
    public AnyTutorialStepEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyTutorialStepListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyTutorialStepListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.TutorialStep));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.hasTutorialStep;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            TutorialStepComponent component = e.tutorialStep;
            foreach (GameEntity listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyTutorialStepListener.value);
                foreach (IAnyTutorialStepListener listener in _listenerBuffer) {
                    listener.OnAnyTutorialStep(e, component.Value);
                }
            }
        }
    }
}
