/*
 * Plays haptic feedback through the Android vibrator service, reached over JNI from the Unity
 * player's current activity. The public Notification, Impact and Selection calls first check that
 * a vibrator exists, then map the feedback kind to a vibration length in milliseconds. The static
 * fields resolve the vibrator once when the type is initialized. Instance is the shared service
 * that other systems call.
 */
using System;
using DesperateDevs.Logging;
using UnityEngine;

public class TapticFeedbackService
{
    public static AndroidJavaClass _unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    public static AndroidJavaObject _currentActivity = _unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    public static AndroidJavaObject _vibrator = _currentActivity.Call<AndroidJavaObject>("getSystemService", "vibrator");

    public static TapticFeedbackService Instance;
    private readonly Logger _logger = fabl.GetLogger(typeof(TapticFeedbackService).FullName);

    public void Notification(NotificationFeedback feedback)
    {
        // None is skipped. The value is shifted down by one here and shifted back up in the
        // private method, so Success, Warning and Error each vibrate for 20 ms.
        if (_unitySupportsTapticFeedback() && feedback != NotificationFeedback.None)
            _unityTapticNotification((int) feedback - 1);
    }

    public void Impact(ImpactFeedback feedback)
    {
        if (_unitySupportsTapticFeedback() && feedback != ImpactFeedback.None)
            _unityTapticImpact((int) feedback - 1);
    }

    public void Selection()
    {
        if (_unitySupportsTapticFeedback())
            _unityTapticSelection();
    }

    private bool _unitySupportsTapticFeedback()
    {
        // Queries the device on every call; a null vibrator means no feedback.
        return _vibrator != null && _vibrator.Call<bool>("hasVibrator");
    }

    private void _unityTapticNotification(int type)
    {
        switch ((NotificationFeedback) (type + 1))
        {
            case NotificationFeedback.Success:
                VibrateAndroid(20);
                break;
            case NotificationFeedback.Warning:
                VibrateAndroid(20);
                break;
            case NotificationFeedback.Error:
                VibrateAndroid(20);
                break;
            case NotificationFeedback.None:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private void _unityTapticImpact(int type)
    {
        // Impact lengths are Light 10 ms, Medium 20 ms and Heavy 50 ms; any other value throws.
        var impactFeedback = (ImpactFeedback) (type + 1);
        Debug.Log("Taptic feedback: " + impactFeedback);
        switch (impactFeedback)
        {
            case ImpactFeedback.Light:
                VibrateAndroid(10);
                break;
            case ImpactFeedback.Medium:
                VibrateAndroid(20);
                break;
            case ImpactFeedback.Heavy:
                VibrateAndroid(50);
                break;
            case ImpactFeedback.None:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private void _unityTapticSelection()
    {
        VibrateAndroid(10);
    }

    void VibrateAndroid(long milliseconds)
    {
        try
        {
            // Any exception from the Java call is swallowed, so feedback never throws past this
            // point.
            _vibrator.Call("vibrate", milliseconds);
        }
        catch
        {
        }
    }
}
