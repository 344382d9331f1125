namespace Daldevel.RemoteDesktopManager.Business.VPNOpeners
{
    /// <summary>
    /// Opens a FortiClient (Fortinet SSL) VPN with openfortivpn: the server (host[:port]) and
    /// user name on the command line, the password on standard input.
    /// </summary>
    public class OpenFortiVPNOpener : ClientProgramVPNOpener
    {
        public override VPNApplication Application => VPNApplication.FortiClient;

        protected override string FileName => "openfortivpn";

        protected override string GetArguments(VPNConnection vpn, out string standardInput)
        {
            var arguments = new ProcessArgumentBuilder(ProcessArgumentBuilder.QuoteString(vpn.Host));
            if (!string.IsNullOrEmpty(vpn.UserName))
            {
                arguments.AddValue("-u " + ProcessArgumentBuilder.QuoteString(vpn.UserName));
            }
            standardInput = string.IsNullOrEmpty(vpn.Password) ? null : vpn.Password;
            return arguments.ToString();
        }
    }
}
