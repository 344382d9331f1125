using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The user logged on the current data source and that user's security context; both are null
    /// for data sources without user security.
    /// </summary>
    public static partial class SecurityManager
    {
        public static UserInfo User { get; set; }

        public static CustomSecurityContext CustomSecurity { get; set; }

        /// <summary>
        /// Forgets the logged user and the security context.
        /// </summary>
        public static void ResetUserSecurityContextAndCaches()
        {
            User = null;
            CustomSecurity = null;
        }
    }
}
