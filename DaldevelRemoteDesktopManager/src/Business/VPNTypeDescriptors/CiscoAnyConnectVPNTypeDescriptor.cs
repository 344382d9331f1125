using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Cisco AnyConnect client VPN kind (Cisco_AnyCode), opened as the Cisco kind (OpenConnect).
    /// </summary>
    public class CiscoAnyConnectVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.Cisco_AnyCode;

        public override string Name => "Cisco AnyConnect client (OpenConnect)";

        public override string SvgName => SvgNames.Cisco;

        public override bool SupportCredentials => true;

        public override VPNOpener CreateOpener() => new OpenConnectVPNOpener(Application, "anyconnect");
    }
}
