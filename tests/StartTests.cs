/*
 * Checks start-up and session tracking through the lines the game logs, which GameTest captures. A
 * settable clock is put into TimeService after Start. A session starts on the first Update, ends
 * on pause with whole seconds and restarts on resume, but not while an ad shows or a purchase
 * runs. It also checks the main-thread queue, TimeService's pass-through to Time, and the readable
 * span format.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    /// <summary>
    /// A clock that moves only when a test sets UtcNow, so durations are exact; Now returns the
    /// same UTC value.
    /// </summary>
    private sealed class Clock : ITimeProvider
    {
        public DateTime UtcNow { get; set; } = new DateTime(2026, 1, 1, 10, 0, 0, DateTimeKind.Utc);
        public DateTime Now => UtcNow;
        public float DeltaTime => 0;
        public float TimeScale { get; set; }
    }

    private readonly Clock _clock = new Clock();

    private void StartWithClock()
    {
        // The clock is swapped after Start and before the first Update, which is when the session
        // start is taken, as the first test shows.
        Start();
        TimeService.Instance = new TimeService(_clock);
        Controller.Update();
    }

    [Fact]
    public void FirstSessionIsTrackedOnceServicesAreUpAndConsentIsHandedOn()
    {
        Start(continueWithGdprConsent: true);
        Assert.DoesNotContain("Session start", Output);

        Controller.Update();

        Assert.Contains("TrackingService: Session start", Output);
        Assert.Contains("TrackingService: GDPR consent: True", Output);
        Assert.True(Contexts.app.hasSessionStart);
    }

    [Fact]
    public void PauseEndsTheSessionWithItsWholeSecondsAndResumeStartsANewOne()
    {
        StartWithClock();
        // 150.9 s pass and the end reports 150s, so the fraction is dropped rather than rounded.
        _clock.UtcNow += TimeSpan.FromSeconds(150.9);

        Controller.OnApplicationPause(true);
        Controller.Update();
        Assert.Contains("Session end after 150s", Output);

        _clock.UtcNow += TimeSpan.FromSeconds(30);
        Controller.OnApplicationPause(false);
        Controller.Update();
        // Splitting on the phrase yields one more piece than there are matches, so three pieces
        // mean two session starts.
        Assert.Equal(2, Output.Split("Session start").Length - 1);
        Assert.Equal(_clock.UtcNow, Contexts.app.sessionStart.Value);
    }

    [Fact]
    public void PausesWhileShowingAnAdOrPurchasingAreIgnored()
    {
        StartWithClock();
        Contexts.app.isShowingAd = true;
        Controller.OnApplicationPause(true);
        Controller.Update();
        Contexts.app.isShowingAd = false;
        Contexts.app.isPurchasing = true;
        Controller.OnApplicationPause(false);
        Controller.Update();

        Assert.DoesNotContain("Session end", Output);
        // Only the start from the first Update remains.
        Assert.Single(Output.Split('\n'), line => line.Contains("Session start"));
    }

    [Fact]
    public void ActionsQueuedFromAnotherThreadRunOnTheMainThreadAtExecute()
    {
        Start();
        Thread ranOn = null;
        var other = new Thread(() => Contexts.app.mainThreadDispatcher.Value.Queue(() => ranOn = Thread.CurrentThread));
        other.Start();
        other.Join();
        // Queue only stores the action; it runs at the next Update, on the thread that calls it.
        Assert.Null(ranOn);

        Controller.Update();

        Assert.Same(Thread.CurrentThread, ranOn);
    }

    [Fact]
    public void TimeServiceReadsAndSetsTheClockThroughItsProvider()
    {
        Start();
        Time.deltaTime = 0.25f;
        TimeService.Instance.TimeScale = 0.5f;

        Assert.Equal(0.25f, TimeService.Instance.DeltaTime);
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal(DateTimeKind.Utc, TimeService.Instance.UtcNow.Kind);
        // Time is static, so the scale is put back for later tests.
        Time.timeScale = 1;
    }

    /// <summary>
    /// Only the largest unit present and the next are shown, so 1d 3h 20m 0s gives 1d 3h; a
    /// negative span gives 0s.
    /// </summary>
    [Theory]
    [InlineData(1, 3, 20, 0, "1d 3h")]
    [InlineData(0, 2, 5, 9, "2h 5m")]
    [InlineData(0, 0, 1, 15, "1m 15s")]
    [InlineData(0, 0, 0, 42, "42s")]
    [InlineData(0, 0, 0, -5, "0s")]
    public void ReadableTimeSpanShowsTheTwoLargestUnits(int days, int hours, int minutes, int seconds, string expected)
    {
        var start = new DateTime(2026, 1, 1);
        var end = start + new TimeSpan(days, hours, minutes, seconds);

        Assert.Equal(expected, new TimeService(_clock).GetReadableTimeSpan(start, end));
    }
}
