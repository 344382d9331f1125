using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The global vault of the current data source; null when the data source has none.
    /// </summary>
    public static partial class GlobalConnectionManager
    {
        public static BaseConnectionDataSource GlobalVaultDataSource { get; set; }
    }
}
