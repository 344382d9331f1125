using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Cisco AnyConnect (OpenConnect) VPN kind.
    /// </summary>
    public class CiscoVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.Cisco;

        public override string Name => "Cisco AnyConnect (OpenConnect)";

        public override string SvgName => SvgNames.Cisco;

        public override bool SupportCredentials => true;

        public override VPNOpener CreateOpener() => new OpenConnectVPNOpener(Application, "anyconnect");
    }
}
