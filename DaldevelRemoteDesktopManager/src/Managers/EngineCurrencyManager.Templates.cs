using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The data-source-wide engine (shared templates), the private vault's engine, and the engine
    /// of an entry.
    /// </summary>
    public static partial class EngineCurrencyManager
    {
        private static readonly ConnectionEngine emptyEngine = new ConnectionEngine(null);

        /// <summary>
        /// The global vault's engine when the data source has one; otherwise the data source's own
        /// engine.
        /// </summary>
        public static ConnectionEngine GlobalEngine => GlobalConnectionManager.GlobalVaultDataSource?.Engine ?? DataSourceEngine;

        /// <summary>
        /// The private vault's engine; an empty engine when there is no private vault.
        /// </summary>
        public static ConnectionEngine PrivateVaultEngine => PrivateConnectionManager.Engine ?? emptyEngine;

        public static ConnectionEngine FromConnection(Connection connection)
        {
            if (connection != null && connection.IsPrivate && PrivateConnectionManager.Engine != null)
                return PrivateConnectionManager.Engine;

            return DataSourceEngine;
        }
    }
}
