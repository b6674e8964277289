/*
 * Tracks session boundaries from pause changes. When AppPaused is added, it reports the seconds
 * since SessionStart as a session end; when AppPaused is removed, it restamps SessionStart and
 * reports a new session.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SessionSystem : Entitas.ReactiveSystem<AppEntity>
{
    private readonly Contexts _contexts;

    private static TrackingService TrackingService => TrackingService.Instance;
    private static TimeService TimeService => TimeService.Instance;

    public SessionSystem(Contexts contexts) : base(contexts.app)
    {
        _contexts = contexts;
    }

    protected override Entitas.ICollector<AppEntity> GetTrigger(Entitas.IContext<AppEntity> context)
    {
        return context.CreateCollector(AppMatcher.AppPaused.AddedOrRemoved());
    }

    protected override bool Filter(AppEntity entity)
    {
        // Pause changes are ignored until a session has started, and while an ad or a purchase is
        // under way.
        return _contexts.app.hasSessionStart && !_contexts.app.isShowingAd && !_contexts.app.isPurchasing;
    }

    protected override void Execute(List<AppEntity> entities)
    {
        if (_contexts.app.isAppPaused)
        {
            // For example, 90.7 elapsed seconds are reported as 90, because the cast truncates the
            // fraction.
            var duration = (int) (TimeService.UtcNow - _contexts.app.sessionStart.Value).TotalSeconds;
            TrackingService.TrackSessionEnd(duration);
        }
        else
        {
            _contexts.app.ReplaceSessionStart(TimeService.UtcNow);
            TrackingService.TrackSessionStart();
        }
    }
}
