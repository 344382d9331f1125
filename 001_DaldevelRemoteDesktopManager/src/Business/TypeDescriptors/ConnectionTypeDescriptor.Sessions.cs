using Daldevel.RemoteDesktopManager.Business.Connectors.Results;
using Daldevel.RemoteDesktopManager.Business.Files;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How a session kind opens: the client program it runs with the entry's host, port and
    /// credentials (RDP: xfreerdp; SSH: ssh in a terminal; VNC: xtightvncviewer; web: xdg-open).
    /// </summary>
    public partial class ConnectionTypeDescriptor
    {
        /// <summary>
        /// The client program for the (prepared) entry; null for a kind that has none here.
        /// </summary>
        public virtual SessionClientProgram GetClientProgram(Connection connection)
        {
            string host = connection.Host;
            int port = connection.HostPort > 0 ? connection.HostPort : ConnectionTypeManager.GetDefaultPort(connection);
            string userName = connection.Credentials?.UserName;
            string domain = connection.Credentials?.Domain;
            string password = string.IsNullOrEmpty(connection.Password) ? connection.Credentials?.Password : connection.Password;

            switch (ConnectionType)
            {
                case ConnectionType.RemoteDesktop:
                case ConnectionType.CustomRDP:
                case ConnectionType.MicrosoftTerminalServices:
                    var rdp = new List<string> { "/v:" + host + (port > 0 ? ":" + port : string.Empty) };
                    if (!string.IsNullOrEmpty(userName)) rdp.Add("/u:" + userName);
                    if (!string.IsNullOrEmpty(domain)) rdp.Add("/d:" + domain);
                    if (!string.IsNullOrEmpty(password)) rdp.Add("/p:" + password);
                    if (connection.RDP.FullScreen) rdp.Add("/f");
                    else if (connection.RDP.DesktopWidth > 0 && connection.RDP.DesktopHeight > 0) rdp.Add("/size:" + connection.RDP.DesktopWidth + "x" + connection.RDP.DesktopHeight);
                    if (!string.IsNullOrEmpty(connection.RDP.RemoteApplicationProgram)) rdp.Add("/app:" + connection.RDP.RemoteApplicationProgram);
                    return new SessionClientProgram("xfreerdp", rdp.ToArray());

                case ConnectionType.SSHShell:
                    var ssh = new List<string> { "-e", "ssh" };
                    if (port > 0) ssh.AddRange(new[] { "-p", port.ToString() });
                    if (connection.Credentials?.PrivateKeyType == PrivateKeyType.File) ssh.AddRange(new[] { "-i", connection.Credentials.PrivateKeyPath });
                    ssh.Add(string.IsNullOrEmpty(userName) ? host : userName + "@" + host);
                    return new SessionClientProgram("x-terminal-emulator", ssh.ToArray());

                case ConnectionType.ThinClientVNC:
                case ConnectionType.UltraVNC:
                case ConnectionType.UltraVNCView:
                    // -autopass reads the password from the viewer's input.
                    string display = host + "::" + port;
                    return string.IsNullOrEmpty(password)
                        ? new SessionClientProgram("xtightvncviewer", display)
                        : new SessionClientProgram("xtightvncviewer", "-autopass", display) { StandardInput = password };

                case ConnectionType.WebBrowser:
                case ConnectionType.ExtendedWebBrowser:
                case ConnectionType.InternetExplorer:
                case ConnectionType.MicrosoftEdge:
                    string url = host.Contains("://") ? host : "http://" + host + (port > 0 && port != 80 ? ":" + port : string.Empty);
                    return new SessionClientProgram("xdg-open", url);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Every kind with a client program logs its session's close.
        /// </summary>
        public virtual ConnectionLogCloseMode SupportLogClose => ConnectionLogCloseMode.Allow;

        /// <summary>
        /// Releases what the closed session held: its client program's process handle.
        /// </summary>
        public virtual void AfterClose(ConnectionResult connectionResult)
        {
            connectionResult.Process?.Dispose();
        }
    }
}
