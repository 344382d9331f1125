namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// Which parts of an entry are copied.
    /// </summary>
    public class ConnectionCopyParameters
    {
    }
}
