using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Data-source rights of the logged user. The data sources here have no role model, so every
    /// right is granted.
    /// </summary>
    public static partial class SecurityRoleManager
    {
        public static bool HasAccess(SecurityRoleDataSourceRight right, Connection connection)
        {
            return true;
        }
    }
}
