/*
 * Source of wall-clock times, frame delta and a settable time scale.
 */
using System;

public interface ITimeProvider
{
    DateTime Now { get; }
    DateTime UtcNow { get; }
    float DeltaTime { get; }
    float TimeScale { get; set; }
}
