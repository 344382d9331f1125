namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// Which monitors a session is shown on.
    /// </summary>
    public enum DisplayMonitor
    {
        UseAllMonitors,
    }
}
