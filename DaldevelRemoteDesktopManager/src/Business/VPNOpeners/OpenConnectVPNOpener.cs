namespace Daldevel.RemoteDesktopManager.Business.VPNOpeners
{
    /// <summary>
    /// Opens the VPN with openconnect and the given protocol (anyconnect, f5, pulse...): user
    /// name and group (the entry's domain) on the command line, the password on standard input.
    /// </summary>
    public class OpenConnectVPNOpener : ClientProgramVPNOpener
    {
        private readonly VPNApplication application;
        private readonly string protocol;

        public OpenConnectVPNOpener(VPNApplication application, string protocol)
        {
            this.application = application;
            this.protocol = protocol;
        }

        public override VPNApplication Application => application;

        protected override string FileName => "openconnect";

        protected override string GetArguments(VPNConnection vpn, out string standardInput)
        {
            var arguments = new ProcessArgumentBuilder("--protocol=" + protocol);
            AddOption(arguments, "--user=", vpn.UserName);
            AddOption(arguments, "--authgroup=", vpn.Domain);
            standardInput = null;
            if (!string.IsNullOrEmpty(vpn.Password))
            {
                arguments.AddValue("--passwd-on-stdin");
                standardInput = vpn.Password;
            }
            arguments.AddValue(ProcessArgumentBuilder.QuoteString(vpn.Host));
            return arguments.ToString();
        }
    }
}
