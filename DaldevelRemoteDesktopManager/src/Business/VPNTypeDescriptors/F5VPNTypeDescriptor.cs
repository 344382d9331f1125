using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The F5 BIG-IP SSL VPN kind (OpenConnect).
    /// </summary>
    public class F5VPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.F5;

        public override string Name => "F5 BIG-IP (OpenConnect)";

        public override string SvgName => SvgNames.F5FirePassSSLVPN;

        public override bool SupportCredentials => true;

        public override VPNOpener CreateOpener() => new OpenConnectVPNOpener(Application, "f5");
    }
}
