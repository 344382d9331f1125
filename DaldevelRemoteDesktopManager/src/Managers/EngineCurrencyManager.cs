using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The engines in use: the current data source's, and the one the UI shows.
    /// </summary>
    public static partial class EngineCurrencyManager
    {
        private static ConnectionEngine dataSourceEngine = new ConnectionEngine(null);
        private static ConnectionEngine uiEngine;

        /// <summary>
        /// Setting it shows the new data source's own engine in the UI again.
        /// </summary>
        public static ConnectionEngine DataSourceEngine
        {
            get => dataSourceEngine;
            set
            {
                dataSourceEngine = value;
                uiEngine = null;
            }
        }

        /// <summary>
        /// The data source's engine, unless another (the private vault's) was set to be shown.
        /// </summary>
        public static ConnectionEngine CurrentUIEngine
        {
            get => uiEngine ?? dataSourceEngine;
            set => uiEngine = value;
        }
    }
}
