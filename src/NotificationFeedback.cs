/// <summary>
/// None must stay first: TapticFeedbackService shifts the other values down by one.
/// </summary>
public enum NotificationFeedback
{
    None,
    Success,
    Warning,
    Error
}
