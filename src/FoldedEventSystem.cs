/// <summary>
/// Passes the fields of a Folded component to the listeners attached to the same game entity when
/// it gains that component. Filter requires both the component and a FoldedListener component at
/// execution time. The component is read once per entity before any listener runs. Its Success,
/// Direction, Source, Previous and RemainingFolds are handed to each listener in that order.
/// Listeners are copied into _listenerBuffer first, so callbacks may change registrations.
/// </summary>
public sealed class FoldedEventSystem : Entitas.ReactiveSystem<GameEntity> {
    private readonly System.Collections.Generic.List<IFoldedListener> _listenerBuffer;
    public FoldedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IFoldedListener>();
    }
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.Folded));
    }
    protected override bool Filter(GameEntity entity) {
        return entity.hasFolded && entity.hasFoldedListener;
    }
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (GameEntity e in entities) {
            FoldedComponent component = e.folded;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.foldedListener.value);
            foreach (IFoldedListener listener in _listenerBuffer) {
                listener.OnFolded(e, component.Success, component.Direction, component.Source, component.Previous, component.RemainingFolds);
            }
        }
    }
}
