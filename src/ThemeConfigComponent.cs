/*
 * Unique Config component holding an IThemeConfig; Any event when added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[
Config,
Unique,
Event(EventTarget.Any)
]
public sealed class ThemeConfigComponent : IComponent
{
    public IThemeConfig Value;
}
