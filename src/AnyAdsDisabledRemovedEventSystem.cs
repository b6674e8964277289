/*
 * Notifies listeners when an app entity loses the AdsDisabled flag, mirroring the added-event
 * system. The collector records removals, and Filter keeps only entities that still lack the flag
 * when the system runs. Each kept entity is passed to every listener on every entity in the
 * listener group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyAdsDisabledRemovedEventSystem : Entitas.ReactiveSystem<AppEntity> 
{
    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IAnyAdsDisabledRemovedListener> _listenerBuffer;

    public AnyAdsDisabledRemovedEventSystem(Contexts contexts) : base(contexts.app) 
    {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAdsDisabledRemovedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAdsDisabledRemovedListener>();
    }

    protected override Entitas.ICollector<AppEntity> GetTrigger(Entitas.IContext<AppEntity> context) 
    {
        return Entitas.CollectorContextExtension.CreateCollector<AppEntity>(context, AppMatcher.AdsDisabled.Removed());
    }

    protected override bool Filter(AppEntity entity)
    {
        // If the flag was removed and then added back before this system ran, the entity is
        // skipped, so no removal is reported for it.
        return !entity.areAdsDisabled;
    }

    protected override void Execute(List<AppEntity> entities) 
    {
        foreach (var e in entities)
        {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyAdsDisabledRemovedListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnAnyAdsDisabledRemoved(e);
                }
            }
        }
    }
}
