/*
 * Persists the chosen theme in PlayerPrefs. Initialize loads the saved theme id, falling back to
 * Default, finds the App entity with that id and installs its config as the ThemeConfig. Whenever
 * ThemeConfig changes, Execute finds the theme entity holding that same config instance and saves
 * its id.
 */
using Entitas;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class ThemeUserDataSystem : ReactiveSystem<ConfigEntity>, IInitializeSystem
{
    const string Key = "GameKit.Theme.Id";

    private readonly Contexts _contexts;

    public ThemeUserDataSystem(Contexts contexts) : base(contexts.config)
    {
        _contexts = contexts;
    }

    protected override ICollector<ConfigEntity> GetTrigger(IContext<ConfigEntity> context)
    {
        return context.CreateCollector(ConfigMatcher.ThemeConfig);
    }

    protected override bool Filter(ConfigEntity entity)
    {
        return entity.hasThemeConfig;
    }

    public void Initialize()
    {
        var themeName = PlayerPrefs.GetString(Key, "Default");
        var theme = _contexts.app.GetEntityWithTheme(themeName);
        _contexts.config.SetThemeConfig(theme.theme.Value);
    }

    protected override void Execute(List<ConfigEntity> entities)
    {
        // Matches by reference; First throws if no registered theme holds the current config.
        var theme = _contexts.app.GetGroup(AppMatcher.Theme).GetEntities().First(e => e.theme.Value == _contexts.config.themeConfig.Value).theme;
        PlayerPrefs.SetString(Key, theme.Id);
    }
}
