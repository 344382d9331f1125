using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Temporary-access requests need a server data source; here there are none.
    /// </summary>
    public static partial class TemporaryAccessManager
    {
        public static bool IsSupported => false;

        public static AccessRequestInfo[] GetActiveAccessRequests(Guid connectionID, Guid userInfoID, bool refresh)
        {
            return new AccessRequestInfo[0];
        }
    }

    /// <summary>
    /// A granted temporary-access request.
    /// </summary>
    public class AccessRequestInfo
    {
        public AccessRequestAction RequestedAction { get; set; }

        public DateTime? AuthorizationExpirationDate { get; set; }

        public string AuthorizationMessage { get; set; }

        public string AuthorizedLoggedUserName { get; set; }
    }
}
