using Daldevel.RemoteDesktopManager.Business;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Registry of the session entry kinds. The list is filled once, with the session add-ons
    /// added when they load; its order decides which descriptor Find returns first.
    /// </summary>
    public static partial class ConnectionTypeManager
    {
        private static readonly List<ConnectionTypeDescriptor> descriptors = new List<ConnectionTypeDescriptor>
        {
            new ConnectionTypeDescriptor(ConnectionType.RemoteDesktop, "Microsoft Remote Desktop (RDP)", "RDP"),
            new ConnectionTypeDescriptor(ConnectionType.RDPConfigured, "Microsoft Remote Desktop (RDP, configured)", "RDP"),
            new ConnectionTypeDescriptor(ConnectionType.CustomRDP, "Custom RDP", "RDP"),
            new ConnectionTypeDescriptor(ConnectionType.RemoteDesktopGateway, "Remote Desktop Gateway", "Gateway"),
            new ConnectionTypeDescriptor(ConnectionType.MicrosoftTerminalServices, "Terminal Services", "TerminalServices"),
            new ConnectionTypeDescriptor(ConnectionType.SSHShell, "SSH Shell", "SshShell"),
            new ConnectionTypeDescriptor(ConnectionType.ThinClientVNC, "VNC", "VNC"),
            new ConnectionTypeDescriptor(ConnectionType.UltraVNC, "UltraVNC", "VNC"),
            new ConnectionTypeDescriptor(ConnectionType.UltraVNCView, "UltraVNC Viewer", "VNC"),
            new ConnectionTypeDescriptor(ConnectionType.TeamViewer, "TeamViewer", "TeamViewer"),
            new ConnectionTypeDescriptor(ConnectionType.Vmware, "VMware", "VMWare"),
            new ConnectionTypeDescriptor(ConnectionType.HyperV, "Hyper-V", "HyperV"),
            new ConnectionTypeDescriptor(ConnectionType.FileTransferProtocol, "FTP", "Ftp"),
            new ConnectionTypeDescriptor(ConnectionType.SecureFileTransferProtocol, "SFTP", "SFtp"),
            new ConnectionTypeDescriptor(ConnectionType.FileZilla, "FileZilla", "Ftp"),
            new ConnectionTypeDescriptor(ConnectionType.MySql, "MySQL", "MySQL"),
            new ConnectionTypeDescriptor(ConnectionType.SqlServer, "Microsoft SQL Server", "SQLServer"),
            new ConnectionTypeDescriptor(ConnectionType.WebBrowser, "Web Browser", "Web"),
            new ConnectionTypeDescriptor(ConnectionType.ExtendedWebBrowser, "Web Browser (extended)", "Web"),
            new ConnectionTypeDescriptor(ConnectionType.InternetExplorer, "Internet Explorer", "IE"),
            new ConnectionTypeDescriptor(ConnectionType.MicrosoftEdge, "Microsoft Edge", "Edge"),
            new ConnectionTypeDescriptor(ConnectionType.NetHttp, "HTTP GET", "Web"),
            new ConnectionTypeDescriptor(ConnectionType.NetHttpCredentials, "HTTP GET (credentials)", "Web"),
            new ConnectionTypeDescriptor(ConnectionType.NetHttpPost, "HTTP POST", "Web"),
            new ConnectionTypeDescriptor(ConnectionType.NetHttpPostCredentials, "HTTP POST (credentials)", "Web"),
            new ConnectionTypeDescriptor(ConnectionType.NetHttpPostAz, "HTTP POST (Azure)", "Web"),
            new ConnectionTypeDescriptor(ConnectionType.NetHttpGetAz, "HTTP GET (Azure)", "Web"),
            new ConnectionTypeDescriptor(ConnectionType.Android, "Android", "Android"),
            new ConnectionTypeDescriptor(ConnectionType.iOS, "iOS", "IOS"),
            new ConnectionTypeDescriptor(ConnectionType.Kaseya, "Kaseya", "Web"),
            new ConnectionTypeDescriptor(ConnectionType.WakeOnLan, "Wake-on-LAN", "WakeOnLan"),
            new ConnectionTypeDescriptor(ConnectionType.CredentialEntry, "Credential Entry", "Credentials"),
        };

        /// <summary>
        /// A copy, so callers cannot change the registry.
        /// </summary>
        public static ConnectionTypeDescriptor[] Descriptors => descriptors.ToArray();

        /// <summary>
        /// First descriptor of the type whose sub-type matches, case-insensitively, null equal to
        /// empty; null when none.
        /// </summary>
        public static ConnectionTypeDescriptor Find(ConnectionType connectionType, string connectionSubType)
        {
            foreach (ConnectionTypeDescriptor descriptor in descriptors)
            {
                if (descriptor.ConnectionType == connectionType && descriptor.SubType.NullToEmpty().ToUpper() == connectionSubType.NullToEmpty().ToUpper())
                {
                    return descriptor;
                }
            }
            return null;
        }

        /// <summary>
        /// The descriptor of the entry's type and sub-type; null when none.
        /// </summary>
        public static ConnectionTypeDescriptor Find(Connection connection)
        {
            return connection == null ? null : Find(connection.ConnectionType, connection.ConnectionSubType);
        }

        /// <summary>
        /// Registers a session add-on as the kind AddOn, its ID as sub-type (AddOnManager.Load).
        /// </summary>
        public static void RegisterAddOn(BaseSessionAddOnOptional addOn)
        {
            descriptors.Add(new ConnectionTypeDescriptor(ConnectionType.AddOn, addOn.Name, addOn.SvgName, addOn.AddOnID.ToString()));
        }

        /// <summary>
        /// True when another entry's VPN may use this entry as its link: a VPN entry, of the given
        /// application when one is given.
        /// </summary>
        public static bool SupportLinkableVPN(Connection connection, VPNApplication? application)
        {
            return connection.ConnectionType == ConnectionType.VPN && (application == null || connection.VPN.Application == application);
        }
    }
}
