/*
 * Notifies listeners whenever an app entity gains the AdsDisabled flag. The collector gathers
 * entities whose flag was added since the last run. Filter drops any that lost the flag again
 * before this system executed. Execute then passes each remaining entity to every listener held by
 * every entity in the listener group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyAdsDisabledEventSystem : Entitas.ReactiveSystem<AppEntity> 
{
    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IAnyAdsDisabledListener> _listenerBuffer;

    public AnyAdsDisabledEventSystem(Contexts contexts) : base(contexts.app) 
    {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAdsDisabledListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAdsDisabledListener>();
    }

    protected override Entitas.ICollector<AppEntity> GetTrigger(Entitas.IContext<AppEntity> context) 
    {
        return Entitas.CollectorContextExtension.CreateCollector<AppEntity>(context, AppMatcher.AdsDisabled.Added());
    }

    protected override bool Filter(AppEntity entity)
    {
        return entity.areAdsDisabled;
    }

    protected override void Execute(List<AppEntity> entities) 
    {
        foreach (var e in entities)
        {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // The listener list is copied into the buffer and refilled for each listener
                // entity and each event. A callback that edits the component's list therefore does
                // not disturb the loop in progress.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyAdsDisabledListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnAnyAdsDisabled(e);
                }
            }
        }
    }
}
