using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The OpenVPN kind (the openvpn client).
    /// </summary>
    public class OpenVPNVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.OpenVPN;

        public override string Name => "OpenVPN";

        public override string SvgName => SvgNames.OpenVPN;

        public override bool SupportCredentials => true;

        public override VPNOpener CreateOpener() => new OpenVPNVPNOpener();
    }
}
