/*
 * Forwards clock, frame delta and time scale to an injected ITimeProvider, and formats time spans
 * as two-unit text with configurable suffixes.
 */
using System;

public class TimeService
{
    public static TimeService Instance;

    public string D = "d";
    public string H = "h";
    public string M = "m";
    public string S = "s";

    private readonly ITimeProvider _timeProvider;

    public TimeService(ITimeProvider timeProvider)
    {
        _timeProvider = timeProvider;
    }

    public DateTime Now => _timeProvider.Now;
    public DateTime UtcNow => _timeProvider.UtcNow;

    public float DeltaTime => _timeProvider.DeltaTime;

    public float TimeScale
    {
        get { return _timeProvider.TimeScale; }
        set { _timeProvider.TimeScale = value; }
    }

    public string GetReadableTimeSpan(DateTime startDate, DateTime endDate)
    {
        var span = endDate - startDate;
        // Picks the two largest units. For example, 26 h 30 min gives "1d 2h" and 90 s gives "1m
        // 30s"; smaller remainders are dropped.
        if (span.TotalDays >= 1)
        {
            return $"{(int) span.TotalDays}{D} {span.Hours}{H}";
        }

        if (span.TotalHours >= 1)
        {
            return $"{(int) span.TotalHours}{H} {span.Minutes}{M}";
        }

        if (span.TotalMinutes >= 1)
        {
            return $"{(int) span.TotalMinutes}{M} {span.Seconds}{S}";
        }

        // Negative spans, where end precedes start, fall through to here and print 0s.
        return $"{Math.Max(0, span.Seconds)}{S}";
    }
}
