using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Questions about what an entry is.
    /// </summary>
    public static partial class ConnectionDefinitionManager
    {
        public static bool IsVPNType(Connection connection)
        {
            return connection != null && connection.ConnectionType == ConnectionType.VPN;
        }
    }
}
