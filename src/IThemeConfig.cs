/// <summary>
/// Member-less type held by ThemeConfigComponent and implemented by DefaultThemeConfig.
/// </summary>
public interface IThemeConfig
{
}
