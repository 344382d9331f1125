namespace Daldevel.RemoteDesktopManager.Business.VPNOpeners
{
    /// <summary>
    /// The custom kind: the entry's own command, run by the shell, is the VPN; closing ends it
    /// (with everything it started).
    /// </summary>
    public class CustomVPNOpener : ClientProgramVPNOpener
    {
        public override VPNApplication Application => VPNApplication.Custom;

        protected override string FileName => "/bin/sh";

        protected override string GetArguments(VPNConnection vpn, out string standardInput)
        {
            standardInput = null;
            return "-c " + ProcessArgumentBuilder.QuoteString(vpn.CustomCommand);
        }

        public override VpnResult Open(Connection connection, OpenConnectionParameter parameter)
        {
            if (string.IsNullOrEmpty(connection.VPN.CustomCommand))
            {
                return null;
            }
            return base.Open(connection, parameter);
        }
    }
}
