namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Host variables a template's host may hold.
    /// </summary>
    public static partial class VariableManager
    {
        public const string HostVariable = "$HOST$";

        public const string HostWithoutDomainVariable = "$HOST_WITHOUT_DOMAIN$";

        public const string RemoteManagementServerHostVariable = "$REMOTE_MANAGEMENT_SERVER_HOST$";

        /// <summary>
        /// The host up to its first '.', e.g. "srv1" for "srv1.corp.local"; an IP address is kept
        /// whole.
        /// </summary>
        public static string GetHostWithoutDomain(string host)
        {
            if (string.IsNullOrEmpty(host) || System.Net.IPAddress.TryParse(host, out _))
            {
                return host;
            }

            int index = host.IndexOf('.');
            return index < 0 ? host : host.Substring(0, index);
        }
    }
}
