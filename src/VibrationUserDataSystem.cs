/*
 * Persists the vibration setting in PlayerPrefs as 1 or 0. Initialize restores it, defaulting to
 * enabled when nothing is saved. Every later addition or removal of the flag writes the current
 * value back.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

public sealed class VibrationUserDataSystem : ReactiveSystem<AppEntity>, IInitializeSystem
{
    const string Key = "GameKit.Vibration.Enabled";

    private readonly Contexts _contexts;

    public VibrationUserDataSystem(Contexts contexts) : base(contexts.app)
    {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context)
    {
        return context.CreateCollector(AppMatcher.VibrationEnabled.AddedOrRemoved());
    }

    protected override bool Filter(AppEntity entity)
    {
        // Accepts removals too, since turning vibration off is a removal.
        return true;
    }

    public void Initialize()
    {
        bool enabled = PlayerPrefs.GetInt(Key, 1) == 1;
        _contexts.app.isVibrationEnabled = enabled;
    }

    protected override void Execute(List<AppEntity> entities)
    {
        bool enabled = _contexts.app.isVibrationEnabled;
        PlayerPrefs.SetInt(Key, enabled ? 1 : 0);
    }
}
