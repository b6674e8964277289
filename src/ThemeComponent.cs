/*
 * Theme config registered in the App context, looked up by unique Id.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App]
public sealed class ThemeComponent : IComponent
{
    [PrimaryEntityIndex]
    public string Id;
    public IThemeConfig Value;
}
