using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The engines in use: the current data source's, and the one the UI shows.
    /// </summary>
    public static partial class EngineCurrencyManager
    {
        public static ConnectionEngine DataSourceEngine { get; set; } = new ConnectionEngine(null);

        public static ConnectionEngine CurrentUIEngine => DataSourceEngine;
    }
}
