using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The SonicWall NetExtender VPN kind.
    /// </summary>
    public class SonicWallVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.SonicWall;

        public override string Name => "SonicWall NetExtender";

        public override string SvgName => SvgNames.SonicWall;

        public override bool SupportCredentials => true;

        public override VPNOpener CreateOpener() => new NetExtenderVPNOpener();
    }
}
