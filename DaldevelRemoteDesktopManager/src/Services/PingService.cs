/*
 * Network reachability checks, exposed as IPingService. Each member passes its arguments straight
 * to the static PingManager and returns the answer as is. ResolveHostIP is the one method that
 * reshapes a result, turning a null address into an empty string.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using System.Collections.Generic;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class PingService : IPingService
    {
        public string ServiceName => "PingService";

        /// <summary>
        /// Both properties are read from the manager on each access; nothing is cached here.
        /// </summary>
        public bool HasActiveInternetConnection => PingManager.HasActiveInternetConnection;

        public string LocalIP => PingManager.LocalIP;

        #region methods

        public bool CanCheckIsOnline(Connection connection)
        {
            return PingManager.CanCheckIsOnline(connection);
        }

        public string GetHostName(string host, bool showErrorMessage)
        {
            return PingManager.GetHostName(host, showErrorMessage);
        }

        public bool IsOnline(IsOnlineParameter parameters)
        {
            return PingManager.IsOnline(parameters);
        }

        /// <summary>
        /// The method enum is supplied by the caller instead of being read from the
        /// PingConnectionMethod option.
        /// </summary>
        public string IsOnlineAlternateHostList(Connection connection, IEnumerable<string> alternateHostList, PingConnectionMethod method)
        {
            return PingManager.IsOnlineAlternateHostList(connection, alternateHostList, method);
        }

        public bool IsUrlOnline(string url)
        {
            return PingManager.IsUrlOnline(url);
        }
        public bool IsValidIP(string fromIp)
        {
            return PingManager.IsValidIP(fromIp);
        }

        public string ResolveHostIP(string host)
        {
            // The second argument is fixed to true for every call from here. A null result becomes
            // string.Empty, so callers test for empty text, never null; any other result is
            // converted with ToString.
            var ip = PingManager.ResolveHostIP(host, true);

            return ip == null ? string.Empty : ip.ToString();
        }

        public bool WakeUp(Connection connection)
        {
            return PingManager.WakeUp(connection);
        }

        #endregion methods
    }
}
