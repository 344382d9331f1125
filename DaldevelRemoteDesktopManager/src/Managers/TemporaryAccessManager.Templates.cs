using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Temporary access asked with a bypass, and the grant cache.
    /// </summary>
    public static partial class TemporaryAccessManager
    {
        /// <summary>
        /// With bypass the access counts as granted; otherwise as ValidateTemporaryAccess, an
        /// approval being reported as TemporaryAccessApproved.
        /// </summary>
        public static TemporaryAccessResult ValidateTemporaryAccess(Connection connection, AccessRequestAction action, bool userMustEnterAReason, bool showMessage, bool bypass)
        {
            if (bypass)
            {
                return TemporaryAccessResult.TemporaryAccessApproved;
            }

            TemporaryAccessResult result = ValidateTemporaryAccess(connection, action, userMustEnterAReason, showMessage);
            return result == TemporaryAccessResult.Approved ? TemporaryAccessResult.TemporaryAccessApproved : result;
        }

        /// <summary>
        /// Grants are not kept here (see the class), so there is nothing to reload.
        /// </summary>
        public static void RefreshCache(bool force)
        {
        }
    }
}
