namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Whether a session kind writes a log record when its session closes.
    /// </summary>
    public enum ConnectionLogCloseMode
    {
        NotSupported,
        Allow,
    }
}
