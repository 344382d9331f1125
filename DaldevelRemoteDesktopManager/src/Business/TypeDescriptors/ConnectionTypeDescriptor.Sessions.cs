using System.ComponentModel;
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
                case ConnectionType.RDPConfigured:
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
                    string url = GetWebUrl(connection);
                    return url == null ? null : new SessionClientProgram("xdg-open", () => WebBrowserManager.OpenExternal(url) ?? throw new Win32Exception());

                case ConnectionType.AddOn:
                    // The add-on starts its client from the entry's add-on parameters.
                    var addOn = (BaseSessionAddOnOptional)AddOnManager.Find(SubType);
                    return new SessionClientProgram(addOn.Name, () => addOn.ConnectExternal(connection.AddOn.Parameters, connection));

                default:
                    return null;
            }
        }

        /// <summary>
        /// A web entry's address as WebBrowserManager completes it (https for a host or host:port
        /// without a scheme); null for another kind, or an address that is not http(s).
        /// </summary>
        public string GetWebUrl(Connection connection)
        {
            switch (ConnectionType)
            {
                case ConnectionType.WebBrowser:
                case ConnectionType.ExtendedWebBrowser:
                case ConnectionType.InternetExplorer:
                case ConnectionType.MicrosoftEdge:
                    int port = connection.HostPort > 0 ? connection.HostPort : ConnectionTypeManager.GetDefaultPort(connection);
                    string url = connection.Host.Contains("://") ? connection.Host : connection.Host + (port > 0 && port != 80 ? ":" + port : string.Empty);
                    return WebBrowserManager.EnsureWellFormattedUrl(url, out string formattedUrl) ? formattedUrl : null;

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
