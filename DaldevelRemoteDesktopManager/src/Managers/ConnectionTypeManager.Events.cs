using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The default port of each session kind.
    /// </summary>
    public static partial class ConnectionTypeManager
    {
        /// <summary>
        /// The well-known port of the entry's protocol; 0 when the kind has none.
        /// </summary>
        public static int GetDefaultPort(Connection connection)
        {
            switch (connection?.ConnectionType)
            {
                case ConnectionType.RemoteDesktop:
                case ConnectionType.CustomRDP:
                case ConnectionType.MicrosoftTerminalServices:
                case ConnectionType.HyperV:
                    return 3389;
                case ConnectionType.RemoteDesktopGateway:
                case ConnectionType.NetHttpPostAz:
                case ConnectionType.NetHttpGetAz:
                case ConnectionType.Vmware:
                    return 443;
                case ConnectionType.ThinClientVNC:
                case ConnectionType.UltraVNC:
                case ConnectionType.UltraVNCView:
                    return 5900;
                case ConnectionType.TeamViewer:
                    return 5938;
                case ConnectionType.FileTransferProtocol:
                case ConnectionType.FileZilla:
                    return 21;
                case ConnectionType.SecureFileTransferProtocol:
                    return 22;
                case ConnectionType.MySql:
                    return 3306;
                case ConnectionType.SqlServer:
                    return 1433;
                case ConnectionType.WebBrowser:
                case ConnectionType.ExtendedWebBrowser:
                case ConnectionType.InternetExplorer:
                case ConnectionType.MicrosoftEdge:
                case ConnectionType.NetHttp:
                case ConnectionType.NetHttpCredentials:
                case ConnectionType.NetHttpPost:
                case ConnectionType.NetHttpPostCredentials:
                case ConnectionType.Kaseya:
                case ConnectionType.HTML:
                    return 80;
                case ConnectionType.Android:
                    return 5555;
                case ConnectionType.WakeOnLan:
                    return 9;
                default:
                    return 0;
            }
        }
    }
}
