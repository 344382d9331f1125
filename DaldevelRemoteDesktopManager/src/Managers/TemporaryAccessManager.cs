using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Temporary access granted to a user on an entry. No grants exist without a user security
    /// context; with none (no user logged), access is not restricted.
    /// </summary>
    public static partial class TemporaryAccessManager
    {
        public static TemporaryAccessResult ValidateTemporaryAccess(Connection connection, AccessRequestAction action, bool userMustEnterAReason = false, bool showMessage = false)
        {
            return connection != null && SecurityManager.User == null ? TemporaryAccessResult.Approved : TemporaryAccessResult.NotApproved;
        }
    }
}
