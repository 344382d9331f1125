namespace Daldevel.RemoteDesktopManager.Business.Connectors.Results
{
    /// <summary>
    /// An open session as OpenedConnectionManager watches it: the result of the open, when it
    /// started, the ticket number given at the open and the VPN opened for it.
    /// </summary>
    public class ConnectionWatcher
    {
        public ConnectionWatcher(ConnectionResult connectionResult, VpnResult vpnResult = null, string logTicketNumber = null)
        {
            ConnectionResult = connectionResult;
            VpnResult = vpnResult;
            LogTicketNumber = logTicketNumber;
            StartDate = DateTime.Now;
        }

        public ConnectionResult ConnectionResult { get; }

        public DateTime StartDate { get; }

        public string LogTicketNumber { get; }

        public VpnResult VpnResult { get; }
    }
}
