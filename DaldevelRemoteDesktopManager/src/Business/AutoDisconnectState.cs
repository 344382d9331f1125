namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Why the data source was last disconnected automatically.
    /// </summary>
    public enum AutoDisconnectState
    {
        Quit,
    }
}
