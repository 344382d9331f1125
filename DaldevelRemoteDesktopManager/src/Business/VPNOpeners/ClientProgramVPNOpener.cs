using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Managers.VPN;
using Daldevel.RemoteDesktopManager.Utils;

namespace Daldevel.RemoteDesktopManager.Business.VPNOpeners
{
    /// <summary>
    /// A VPN kind whose tunnel is a client program that stays up while the VPN is open: Open
    /// starts it with the entry's settings, Close ends it.
    /// </summary>
    public abstract class ClientProgramVPNOpener : VPNOpener
    {
        protected abstract string FileName { get; }

        /// <summary>
        /// The client's arguments, and what it reads on standard input (the password), or null.
        /// </summary>
        protected abstract string GetArguments(VPNConnection vpn, out string standardInput);

        /// <summary>
        /// Null when the client program is not installed.
        /// </summary>
        public override VpnResult Open(Connection connection, OpenConnectionParameter parameter)
        {
            if (ExecutableUtils.FindOnPath(FileName) == null)
            {
                LogManager.LogInfo("VPN: the client program " + FileName + " is not installed.");
                return null;
            }
            string arguments = GetArguments(connection.VPN, out string standardInput);
            bool opened = VPNClientProcessManager.Start(connection, Application, ApplicationSubType, FileName, arguments, standardInput);
            return new VpnResult
            {
                Application = Application,
                ApplicationSubType = ApplicationSubType,
                VPNConnection = connection,
                Owner = connection,
                Name = string.IsNullOrEmpty(connection.VPN.VPNName) ? connection.Name : connection.VPN.VPNName,
                Opened = opened,
            };
        }

        public override bool Close(string vpnName, Connection connection)
        {
            return connection != null && VPNClientProcessManager.Stop(connection);
        }

        protected static void AddOption(ProcessArgumentBuilder arguments, string option, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                arguments.AddValue(option + ProcessArgumentBuilder.QuoteString(value));
            }
        }
    }
}
