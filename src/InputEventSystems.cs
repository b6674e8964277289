/// <summary>
/// Groups the start level and destroyed input event systems into one Feature.
/// </summary>
public sealed class InputEventSystems : Feature 
{
    public InputEventSystems(Contexts contexts)
    {
        Add(new AnyStartLevelEventSystem(contexts));
		Add(new DestroyedInputEventSystem(contexts));
	}
}
