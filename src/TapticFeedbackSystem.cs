/*
 * Turns taptic request entities in the App context into at most one haptic per Execute, and only
 * while vibration is enabled. Requests are ranked by kind: the strongest notification wins,
 * otherwise the strongest impact, otherwise a single selection tap. Lower-priority requests in the
 * same batch are dropped. The request entities are destroyed at cleanup, so each request is
 * handled in only one batch.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TapticFeedbackSystem : MultiReactiveSystem<AppEntity, Contexts>
{
    private readonly Contexts _contexts;
    private static TapticFeedbackService TapticFeedbackService => TapticFeedbackService.Instance;

    public TapticFeedbackSystem(Contexts contexts) : base(contexts)
    {
        _contexts = contexts;
    }

    protected override ICollector[] GetTrigger(Contexts contexts)
    {
        return new ICollector[]
        {
            contexts.app.CreateCollector(AppMatcher.TapticSelectionFeedback),
            contexts.app.CreateCollector(AppMatcher.TapticImpactFeedback),
            contexts.app.CreateCollector(AppMatcher.TapticNotificationFeedback)
        };
    }

    protected override bool Filter(AppEntity entity)
    {
        // The vibration flag is read from the context, not the entity, so requests made while
        // vibration is disabled are filtered out and never played.
        return _contexts.app.isVibrationEnabled &&
               (entity.hasTapticNotificationFeedback || entity.hasTapticImpactFeedback ||
                entity.isTapticSelectionFeedback);
    }

    protected override void Execute(List<AppEntity> entities)
    {
        if (Notification(entities)) return;
        if (Impact(entities)) return;
        Selection(entities);
    }

    private bool Notification(List<AppEntity> entities)
    {
        var feedback = NotificationFeedback.None;
        foreach (AppEntity entity in entities)
        {
            if (!entity.hasTapticNotificationFeedback) continue;
            var value = entity.tapticNotificationFeedback.Value;
            // Keeps the request with the largest underlying enum value; because the search starts
            // at None, values not above None are never played.
            if (value > feedback)
                feedback = value;
        }

        if (feedback != NotificationFeedback.None)
        {
            TapticFeedbackService.Notification(feedback);
            return true;
        }

        return false;
    }

    private bool Impact(List<AppEntity> entities)
    {
        var feedback = ImpactFeedback.None;
        foreach (AppEntity entity in entities)
        {
            if (!entity.hasTapticImpactFeedback) continue;
            var value = entity.tapticImpactFeedback.Value;
            if (value > feedback)
                feedback = value;
        }

        if (feedback != ImpactFeedback.None)
        {
            TapticFeedbackService.Impact(feedback);
            return true;
        }

        return false;
    }

    private void Selection(List<AppEntity> entities)
    {
        foreach (AppEntity entity in entities)
        {
            // Several selection requests in one batch still produce a single tap.
            if (!entity.isTapticSelectionFeedback) continue;
            TapticFeedbackService.Selection();
            return;
        }
    }
}
