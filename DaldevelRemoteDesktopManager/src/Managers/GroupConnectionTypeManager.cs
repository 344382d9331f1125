using Daldevel.RemoteDesktopManager.Business;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Registry of the folder entry kinds, the host settings folders give, and the chain of
    /// folders an entry inherits from. A folder entry's Group is its own full path (its last level
    /// is the folder itself); any other entry's Group is the folder it lies in.
    /// </summary>
    public static partial class GroupConnectionTypeManager
    {
        private static readonly List<GroupConnectionTypeDescriptor> descriptors = new List<GroupConnectionTypeDescriptor>
        {
            new GroupConnectionTypeDescriptor(GroupConnectionType.Group, "Folder", "Folder"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.SessionGroup, "Session Folder", "Folder"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.ExtendedGroup, "Extended Folder", "Folder"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.MultiRDPGroup, "Multi RDP Folder", "RDP"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.LinkedGroup, "Linked Folder", "Shortcut"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.Dynamic, "Dynamic Folder", "SmartFolder"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.VmwareFolder, "VMware Folder", "VMWare"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.VSphereFolder, "vSphere Folder", "VMWareInfra"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.VMWareCloudDirectorFolder, "VMware Cloud Director Folder", "VMWareInfra"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.HyperVFolder, "Hyper-V Folder", "HyperV"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.ProxmoxFolder, "Proxmox Folder", "Server"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.MacPairingFolder, "Mac Pairing Folder", "Mac"),
            new GroupConnectionTypeDescriptor(GroupConnectionType.AzureCredentialsFolder, "Azure Credentials Folder", "Azure"),
        };

        /// <summary>
        /// A copy, so callers cannot change the registry.
        /// </summary>
        public static GroupConnectionTypeDescriptor[] Descriptors => descriptors.ToArray();

        /// <summary>
        /// First descriptor of the kind whose sub-type matches, case-insensitively, null equal to
        /// empty; null when none.
        /// </summary>
        public static GroupConnectionTypeDescriptor Find(GroupConnectionType connectionType, string connectionSubType)
        {
            foreach (GroupConnectionTypeDescriptor descriptor in descriptors)
            {
                if (descriptor.ConnectionType == connectionType && descriptor.SubType.NullToEmpty().ToUpper() == connectionSubType.NullToEmpty().ToUpper())
                {
                    return descriptor;
                }
            }
            return null;
        }

        public static string GetTypeID(GroupConnectionType connectionType, string connectionSubType)
        {
            return connectionType.ToString() + connectionSubType;
        }

        public static string GetHost(Connection connection)
        {
            return IsGroup(connection) ? connection.GroupDetails.Host : null;
        }

        public static string GetHostDomain(Connection connection)
        {
            return IsGroup(connection) ? connection.GroupDetails.Domain : null;
        }

        public static string GetHostPassword(Connection connection)
        {
            return IsGroup(connection) ? connection.GroupDetails.Password : null;
        }

        public static string GetHostUserName(Connection connection)
        {
            return IsGroup(connection) ? connection.GroupDetails.UserName : null;
        }

        /// <summary>
        /// "host:port" when the folder sets a port, else the host alone.
        /// </summary>
        public static string GetHostWithPort(Connection connection)
        {
            string host = GetHost(connection);
            if (string.IsNullOrEmpty(host) || connection.GroupDetails.Port <= 0)
            {
                return host;
            }
            return host + ":" + connection.GroupDetails.Port;
        }

        /// <summary>
        /// The folder entries above the entry in its data source, outermost first and nearest
        /// last. A folder entry does not count itself.
        /// </summary>
        public static Connection[] GetInheritedGroups(Connection connection)
        {
            return GetInheritedGroups(connection, false, null);
        }

        /// <summary>
        /// The folder entries above the entry in the engine (the data source's when null),
        /// outermost first and nearest last; includeSelf adds a folder entry itself as the last.
        /// Levels without a folder entry are skipped.
        /// </summary>
        public static Connection[] GetInheritedGroups(Connection connection, bool includeSelf, ConnectionEngine engine)
        {
            if (connection == null)
            {
                return new Connection[0];
            }
            engine = engine ?? EngineCurrencyManager.DataSourceEngine;
            bool isFolder = IsGroup(connection) && !includeSelf;
            return GroupConnectionManager.SplitInGroupConnections(engine.Connections.ToList(), connection.Group, isFolder);
        }

        private static bool IsGroup(Connection connection)
        {
            return connection != null && connection.ConnectionType == ConnectionType.Group;
        }
    }
}
