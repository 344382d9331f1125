using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The user's private vault; null when the current data source has none.
    /// </summary>
    public static class PrivateConnectionManager
    {
        public static BaseConnectionDataSource PrivateDataSource { get; set; }
    }
}
