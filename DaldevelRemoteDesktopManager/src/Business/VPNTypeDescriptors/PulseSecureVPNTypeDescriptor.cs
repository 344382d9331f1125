using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Pulse Secure kind (OpenConnect).
    /// </summary>
    public class PulseSecureVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.PulseSecure;

        public override string Name => "Pulse Secure (OpenConnect)";

        public override string SvgName => SvgNames.JuniperJunosPulse;

        public override bool SupportCredentials => true;

        public override VPNOpener CreateOpener() => new OpenConnectVPNOpener(Application, "pulse");
    }
}
