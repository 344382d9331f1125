namespace Daldevel.RemoteDesktopManager.Business.VPNOpeners
{
    /// <summary>
    /// Opens a SonicWall VPN with the netExtender command-line client: user name and domain as
    /// options, the server last, the password on standard input.
    /// </summary>
    public class NetExtenderVPNOpener : ClientProgramVPNOpener
    {
        public override VPNApplication Application => VPNApplication.SonicWall;

        protected override string FileName => "netExtender";

        protected override string GetArguments(VPNConnection vpn, out string standardInput)
        {
            var arguments = new ProcessArgumentBuilder(string.Empty);
            AddOption(arguments, "--username=", vpn.UserName);
            AddOption(arguments, "--domain=", vpn.Domain);
            arguments.AddValue(ProcessArgumentBuilder.QuoteString(vpn.Host));
            standardInput = string.IsNullOrEmpty(vpn.Password) ? null : vpn.Password;
            return arguments.ToString();
        }
    }
}
