/*
 * Checks the app's user settings. Taptic requests give at most one recorded vibration per Update,
 * and vibration can be switched off, with the setting saved to PlayerPrefs. The chosen theme is
 * saved by id and restored at start.
 */
using UnityEngine;
using Xunit;

public class UserDataTests : GameTest
{
    /// <summary>
    /// An empty theme, used only as a distinct instance to compare by reference.
    /// </summary>
    private sealed class DarkTheme : IThemeConfig
    {
    }

    [Fact]
    public void TapticRequestsOfAFrameGiveOneVibrationOfTheStrongestKind()
    {
        Start();
        // The first Update finishes start-up; clearing afterwards keeps anything from it out of
        // the asserted list.
        Controller.Update();
        var vibrations = TapticFeedbackService._vibrator.vibrations;
        vibrations.Clear();

        Contexts.app.CreateEntity().isTapticSelectionFeedback = true;
        Contexts.app.CreateEntity().AddTapticImpactFeedback(ImpactFeedback.Heavy);
        Contexts.app.CreateEntity().AddTapticNotificationFeedback(NotificationFeedback.Warning);
        Controller.Update();
        Contexts.app.CreateEntity().AddTapticImpactFeedback(ImpactFeedback.Light);
        Contexts.app.CreateEntity().AddTapticImpactFeedback(ImpactFeedback.Heavy);
        Contexts.app.CreateEntity().isTapticSelectionFeedback = true;
        Controller.Update();
        Contexts.app.CreateEntity().AddTapticImpactFeedback(ImpactFeedback.Medium);
        Controller.Update();
        Contexts.app.CreateEntity().isTapticSelectionFeedback = true;
        Contexts.app.CreateEntity().isTapticSelectionFeedback = true;
        Controller.Update();

        // Frame one, with a notification, a heavy impact and a selection, gives 20 ms, below frame
        // two's 50 ms heavy impact alone, so the request is picked by kind, not by length. Two
        // selections still give a single 10 ms.
        Assert.Equal(new long[] { 20, 50, 20, 10 }, vibrations);
    }

    [Fact]
    public void NoVibrationWhileVibrationIsOffAndTheSettingIsSavedAndRestored()
    {
        // Saved as off before Start, so start reads the setting as off.
        PlayerPrefs.SetInt("GameKit.Vibration.Enabled", 0);
        Start();
        Controller.Update();
        var vibrations = TapticFeedbackService._vibrator.vibrations;
        vibrations.Clear();
        Assert.False(Contexts.app.isVibrationEnabled);

        Contexts.app.CreateEntity().AddTapticImpactFeedback(ImpactFeedback.Heavy);
        Controller.Update();
        Assert.Empty(vibrations);

        Contexts.app.isVibrationEnabled = true;
        Controller.Update();
        // Each read passes the opposite default, so the assert holds only if the preceding Update
        // wrote the key.
        Assert.Equal(1, PlayerPrefs.GetInt("GameKit.Vibration.Enabled", 0));
        Contexts.app.isVibrationEnabled = false;
        Controller.Update();
        Assert.Equal(0, PlayerPrefs.GetInt("GameKit.Vibration.Enabled", 1));
    }

    [Fact]
    public void VibrationIsOnByDefault()
    {
        Start();

        Assert.True(Contexts.app.isVibrationEnabled);
    }

    [Fact]
    public void ChosenThemeIsSavedByIdAndRestoredAtStart()
    {
        var dark = new DarkTheme();
        Contexts.app.CreateEntity().AddTheme("Dark", dark);
        PlayerPrefs.SetString("GameKit.Theme.Id", "Dark");
        Start();
        Assert.Same(dark, Contexts.config.themeConfig.Value);

        // Switching back and running one Update store the new theme's id.
        Contexts.config.ReplaceThemeConfig(Contexts.app.GetEntityWithTheme("Default").theme.Value);
        Controller.Update();

        Assert.Equal("Default", PlayerPrefs.GetString("GameKit.Theme.Id", ""));
    }

    [Fact]
    public void DefaultThemeIsUsedWhenNoneIsSaved()
    {
        Start();
        Controller.Update();

        Assert.Same(Contexts.app.GetEntityWithTheme("Default").theme.Value, Contexts.config.themeConfig.Value);
        Assert.Equal("Default", PlayerPrefs.GetString("GameKit.Theme.Id", ""));
    }
}
