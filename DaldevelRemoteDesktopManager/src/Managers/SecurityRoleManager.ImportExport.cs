using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Rights on an entry's documentation.
    /// </summary>
    public static partial class SecurityRoleManager
    {
        /// <summary>
        /// Without security (local sources) or as administrator every right is held; otherwise
        /// the entry must be usable.
        /// </summary>
        public static bool HasAccess(Connection connection, SecurityRoleRight right)
        {
            if (ConnectionManager.DataSource == null || !ConnectionManager.DataSource.IsSecuritySupported || SecurityManager.IsAdministrator)
            {
                return true;
            }

            return CanExecute(connection);
        }
    }
}
