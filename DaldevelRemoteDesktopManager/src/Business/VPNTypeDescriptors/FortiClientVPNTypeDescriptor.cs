using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Fortinet SSL VPN kind (the openfortivpn client).
    /// </summary>
    public class FortiClientVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.FortiClient;

        public override string Name => "FortiClient (openfortivpn)";

        public override string SvgName => SvgNames.FortiClient;

        public override bool SupportCredentials => true;

        public override VPNOpener CreateOpener() => new OpenFortiVPNOpener();
    }
}
