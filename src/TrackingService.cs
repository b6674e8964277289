/*
 * Writes session start, session end with its seconds, and GDPR consent as info lines through one
 * logger named after the class; GameController assigns the static Instance.
 */
using DesperateDevs.Logging;

public class TrackingService
{
    public static TrackingService Instance;
    private readonly Logger _logger = fabl.GetLogger(typeof(TrackingService).FullName);

    public void TrackSessionStart()
    {
        _logger.Info("Session start");
    }

    public void TrackSessionEnd(int seconds)
    {
        _logger.Info($"Session end after {seconds}s");
    }

    public void SetGdprConsent(bool consent)
    {
        _logger.Info($"GDPR consent: {consent}");
    }
}
