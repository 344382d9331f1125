using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The logged user's identity and rights. Without user security (no user logged) the user
    /// has every right.
    /// </summary>
    public static partial class SecurityManager
    {
        public static bool IsAdministrator => User == null || User.IsAdministrator;

        /// <summary>
        /// An administrator, or the owner of the private vault being used.
        /// </summary>
        public static bool IsAdminOrVaultOwner => IsAdministrator || PrivateConnectionManager.IsCurrent;

        public static string UserInfoIDValue => User?.ID;

        /// <summary>
        /// The logged user's name, or the system user's name without user security.
        /// </summary>
        public static string CurrentLoggedUserName => User?.Name ?? Environment.UserName;

        /// <summary>
        /// Whether the user may change the entry: administrators may, others unless the data source
        /// is read-only.
        /// </summary>
        public static SecurityCheckResult CanEdit(Connection connection)
        {
            return new SecurityCheckResult(IsAdministrator || ConnectionManager.DataSource?.IsReadOnly != true);
        }
    }
}
