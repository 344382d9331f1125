namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The kind of a row of the local event log.
    /// </summary>
    public enum LocalLogType
    {
        Information,
        Error,
    }
}
