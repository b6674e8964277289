/// <summary>
/// Member-less IThemeConfig that GameController attaches as the "Default" theme.
/// </summary>
public sealed class DefaultThemeConfig : IThemeConfig
{
}
