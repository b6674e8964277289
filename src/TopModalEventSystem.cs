/// <summary>
/// Notifies the listeners attached to a game entity when that entity gains the TopModal flag.
/// Filter requires the flag and a TopModalListener component at execution time. An entity whose
/// flag was cleared after collection, or that has no listeners, produces no calls. The listener
/// list is copied into the reused _listenerBuffer before calling, so registrations changed inside
/// OnTopModal do not affect the current pass.
/// </summary>
public sealed class TopModalEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<ITopModalListener> _listenerBuffer;
    public TopModalEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<ITopModalListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.TopModal));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.isTopModal && entity.hasTopModalListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.topModalListener.value);
            foreach (ITopModalListener listener in _listenerBuffer) {
                listener.OnTopModal(e);
            }
        }
    }
}
