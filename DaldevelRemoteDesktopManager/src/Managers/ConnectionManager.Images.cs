using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The current data source's entries.
    /// </summary>
    public static partial class ConnectionManager
    {
        public static Connection[] Connections => EngineCurrencyManager.DataSourceEngine.Connections;
    }
}
