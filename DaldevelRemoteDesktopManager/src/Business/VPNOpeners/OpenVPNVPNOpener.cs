namespace Daldevel.RemoteDesktopManager.Business.VPNOpeners
{
    /// <summary>
    /// Opens the VPN with openvpn: the entry's configuration file, its host as the server, and
    /// user name and password (two lines) on standard input, which openvpn reads through
    /// --auth-user-pass when it has no terminal.
    /// </summary>
    public class OpenVPNVPNOpener : ClientProgramVPNOpener
    {
        public override VPNApplication Application => VPNApplication.OpenVPN;

        protected override string FileName => "openvpn";

        protected override string GetArguments(VPNConnection vpn, out string standardInput)
        {
            var arguments = new ProcessArgumentBuilder(string.Empty);
            if (!string.IsNullOrEmpty(vpn.ConfigurationFile))
            {
                arguments.AddValue("--config " + ProcessArgumentBuilder.QuoteString(vpn.ConfigurationFile));
            }
            if (!string.IsNullOrEmpty(vpn.Host))
            {
                arguments.AddValue("--remote " + ProcessArgumentBuilder.QuoteString(vpn.Host));
            }
            standardInput = null;
            if (!string.IsNullOrEmpty(vpn.UserName))
            {
                arguments.AddValue("--auth-user-pass");
                standardInput = vpn.UserName + "\n" + vpn.Password;
            }
            return arguments.ToString();
        }
    }
}
