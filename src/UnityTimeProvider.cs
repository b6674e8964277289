/*
 * Supplies time from the system clock and Unity's Time class; setting TimeScale changes the
 * engine's global time scale.
 */
using System;
using UnityEngine;

public class UnityTimeProvider : ITimeProvider
{
    public DateTime Now => DateTime.Now;
    public DateTime UtcNow => DateTime.UtcNow;
    public float DeltaTime => Time.deltaTime;

    public float TimeScale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }
}
