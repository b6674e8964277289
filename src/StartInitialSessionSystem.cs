/*
 * Opens the first session once all services are initialized by stamping SessionStart with the
 * current UTC time and reporting a session start. SessionSystem ignores pause changes until this
 * stamp exists, and it measures session length against it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class StartInitialSessionSystem : ReactiveSystem<AppEntity>
{
    private readonly Contexts _contexts;
    
    private static TrackingService TrackingService => TrackingService.Instance;
    private static TimeService TimeService => TimeService.Instance;

    public StartInitialSessionSystem(Contexts contexts) : base(contexts.app)
    {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context)
    {
        return context.CreateCollector(AppMatcher.AllServicesInitialized);
    }

    protected override bool Filter(AppEntity entity)
    {
        return entity.areAllServicesInitialized;
    }

    protected override void Execute(List<AppEntity> entities)
    {
        _contexts.app.ReplaceSessionStart(TimeService.UtcNow);
        TrackingService.TrackSessionStart();
    }
}
