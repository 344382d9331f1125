using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The WireGuard kind (wg-quick on the entry's configuration file).
    /// </summary>
    public class WireGuardVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.WireGuard;

        public override string Name => "WireGuard";

        public override string SvgName => SvgNames.WireGuard;

        public override bool IsOpened(Connection connection)
        {
            return connection != null && WireGuardVPNOpener.IsUp(connection);
        }

        public override OpenedConnection[] GetOpenedConnections()
        {
            return WireGuardVPNOpener.GetUp().Select(id => new OpenedConnection { ConnectionID = id }).ToArray();
        }

        public override VPNOpener CreateOpener() => new WireGuardVPNOpener();
    }
}
