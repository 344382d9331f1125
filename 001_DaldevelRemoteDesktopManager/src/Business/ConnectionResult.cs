namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The outcome of opening an entry as a session.
    /// </summary>
    public class ConnectionResult
    {
    }
}
