/// <summary>
/// None must stay first: TapticFeedbackService shifts the other values down by one.
/// </summary>
public enum ImpactFeedback
{
    None,
    Light,
    Medium,
    Heavy
}
