namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Where an open session is shown.
    /// </summary>
    public enum OpenedMode
    {
        Embedded,
    }
}
