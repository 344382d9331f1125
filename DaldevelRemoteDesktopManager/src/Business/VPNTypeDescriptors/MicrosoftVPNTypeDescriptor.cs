using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Microsoft VPN VPN kind. No client for it exists on this platform, so it has no opener.
    /// </summary>
    public class MicrosoftVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.Microsoft;

        public override string Name => "Microsoft VPN";

        public override string SvgName => SvgNames.MicrosoftVPN;

        public override bool SupportCredentials => true;

        public override VPNOpener CreateOpener() => null;
    }
}
