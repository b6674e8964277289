/*
 * Notifies listeners on a game entity when its TopModal flag is removed. Removals are collected
 * between runs, then Execute calls every listener of each entity that passes the filter.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TopModalRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ITopModalRemovedListener> _listenerBuffer;

    public TopModalRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ITopModalRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TopModal.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // The flag may have been set again since collection; such entities are skipped.
        return !entity.isTopModal && entity.hasTopModalRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Iterating a copy lets callbacks change the listener list without breaking this loop.
            _listenerBuffer.AddRange(e.topModalRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTopModalRemoved(e);
            }
        }
    }
}
