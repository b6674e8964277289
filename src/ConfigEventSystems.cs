/// <summary>
/// Wraps the single theme config event system in a Feature.
/// </summary>
public sealed class ConfigEventSystems : Feature 
{
    public ConfigEventSystems(Contexts contexts)
    {
        Add(new AnyThemeConfigEventSystem(contexts));
	}
}
