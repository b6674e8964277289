/// <summary>
/// Reports removal of the Tutorial flag from any game entity to every listener in the
/// AnyTutorialRemovedListener group. The collector fires on removal, and Filter keeps only entities
/// that still lack the flag when Execute runs. So an entity whose flag was removed and added back
/// before execution produces no call. Listener entities are gathered into the reused _entityBuffer,
/// and each one's listeners are copied into _listenerBuffer first. This lets callbacks change
/// registrations without disturbing the loop. Calls run changed entity by changed entity, then
/// listener entity by listener entity.
/// </summary>
public sealed class AnyTutorialRemovedEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly Entitas.IGroup<GameEntity> _listeners;
    private readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IAnyTutorialRemovedListener> _listenerBuffer;
    public AnyTutorialRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyTutorialRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyTutorialRemovedListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(GameMatcher.Tutorial));
    }
    protected override bool Filter(GameEntity entity) {
        return !entity.isTutorial;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            foreach (GameEntity listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyTutorialRemovedListener.value);
                foreach (IAnyTutorialRemovedListener listener in _listenerBuffer) {
                    listener.OnAnyTutorialRemoved(e);
                }
            }
        }
    }
}
