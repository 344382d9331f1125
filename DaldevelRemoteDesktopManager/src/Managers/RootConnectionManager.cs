using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The root entry of the current data source: the one entry that carries root settings.
    /// </summary>
    public static class RootConnectionManager
    {
        public static Connection RootConnection => EngineCurrencyManager.DataSourceEngine.Connections.FirstOrDefault(c => c.Root != null);

        public static bool HasRootConnection => RootConnection != null;
    }
}
