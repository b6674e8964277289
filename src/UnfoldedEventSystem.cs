/*
 * Notifies listeners on a game entity when an Unfolded component is added to it. Additions are
 * collected between runs, and Execute hands each listener the entity plus the component's
 * direction, source, previous and remaining-fold values.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnfoldedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IUnfoldedListener> _listenerBuffer;

    public UnfoldedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IUnfoldedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Unfolded.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Skips entities whose Unfolded component was removed again after collection.
        return entity.hasUnfolded && entity.hasUnfoldedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity, so every listener of that entity gets the same component
            // values.
            var c = e.unfolded;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.unfoldedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnUnfolded(e, c.Direction, c.Source, c.Previous, c.RemainingFolds);
            }
        }
    }
}
