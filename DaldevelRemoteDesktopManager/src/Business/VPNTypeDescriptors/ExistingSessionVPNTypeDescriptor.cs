using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Existing Session VPN kind.
    /// </summary>
    public class ExistingSessionVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.ExistingSession;

        public override string Name => "Existing Session";

        public override string SvgName => SvgNames.Ssh;

        public override VPNOpener CreateOpener() => new LinkedVPNOpener(Application);
    }
}
