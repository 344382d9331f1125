using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNOpeners
{
    /// <summary>
    /// The kinds that reuse another entry (existing session, SSH or proxy tunnel, jump host,
    /// gateway, VPN link): the linked entry is found through VPNManager's lookups; when it has a
    /// VPN of its own, that VPN is opened (and closed with this one), otherwise the linked
    /// session is used as it is.
    /// </summary>
    public class LinkedVPNOpener : VPNOpener
    {
        private readonly VPNApplication application;
        private readonly Dictionary<Guid, Connection> openedLinks = new Dictionary<Guid, Connection>();

        public LinkedVPNOpener(VPNApplication application)
        {
            this.application = application;
        }

        public override VPNApplication Application => application;

        public override VpnResult Open(Connection connection, OpenConnectionParameter parameter)
        {
            Connection linked = VPNManager.GetInheritedVPNConnection(connection);
            if (linked == null || linked.ID == connection.ID)
            {
                LogManager.LogInfo("VPN: the linked entry of " + connection.Name + " was not found.");
                return null;
            }
            var result = new VpnResult { Application = Application, VPNConnection = linked, Owner = connection, Name = linked.Name, Opened = true, Ready = true };
            if (linked.VPN.Application != VPNApplication.Inherited && (linked.ConnectionType == ConnectionType.VPN || linked.VPN.Mode != VPNMode.None))
            {
                VpnResult linkedResult = VPNManager.OpenVPN(linked, parameter);
                if (linkedResult == null || !linkedResult.Opened)
                {
                    return linkedResult;
                }
                result.Name = linkedResult.Name;
                lock (openedLinks)
                {
                    openedLinks[connection.ID] = linked;
                }
            }
            return result;
        }

        /// <summary>
        /// Takes the asking entry or the linked one; closes the linked VPN if this opener opened it.
        /// </summary>
        public override bool Close(string vpnName, Connection connection)
        {
            if (connection == null)
            {
                return false;
            }
            Connection linked;
            lock (openedLinks)
            {
                Guid key = openedLinks.FirstOrDefault(p => p.Key == connection.ID || p.Value.ID == connection.ID).Key;
                if (!openedLinks.TryGetValue(key, out linked))
                {
                    return true;
                }
                openedLinks.Remove(key);
            }
            return VPNManager.CloseVPN(linked, true);
        }
    }
}
