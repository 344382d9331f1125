namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The details handed to a ServiceStartedHandler.
    /// </summary>
    public class ServiceStartedArgs : EventArgs
    {
    }
}
