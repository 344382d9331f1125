using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Folder paths: their levels and the folder entries that stand for them. Levels are
    /// separated by a backslash.
    /// </summary>
    public static class GroupConnectionManager
    {
        private const char Separator = '\\';

        /// <summary>
        /// The folder entries among the entries (the engine's when null), ordered by path. With
        /// showCredentialGroupOnly only the folders that hold a credential entry, directly or
        /// below, are listed. The folder entries are returned whole, credentials included, so
        /// loadCredentialsInSessions changes nothing for this in-memory list.
        /// </summary>
        public static List<Connection> GetConnectionGroupList(ConnectionEngine engine, Connection[] connections, bool showCredentialGroupOnly, bool loadCredentialsInSessions)
        {
            Connection[] entries = connections ?? engine.Connections;
            IEnumerable<Connection> groups = entries.Where(c => c.ConnectionType == ConnectionType.Group);
            if (showCredentialGroupOnly)
            {
                Connection[] credentials = entries.Where(c => c.ConnectionType == ConnectionType.Credential).ToArray();
                groups = groups.Where(g => credentials.Any(c => IsInside(c.Group, g.Group)));
            }
            return groups.OrderBy(g => g.Group, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// The folder entries an entry can be put in, ordered by path; a folder entry given as
        /// includeConnection is listed too when it is not among them yet (e.g. a new folder).
        /// </summary>
        public static Connection[] GetAvailableGroups(Connection[] allConnections, Connection includeConnection)
        {
            List<Connection> groups = allConnections.Where(c => c.ConnectionType == ConnectionType.Group).ToList();
            if (includeConnection != null && includeConnection.ConnectionType == ConnectionType.Group && !groups.Contains(includeConnection))
            {
                groups.Add(includeConnection);
            }
            return groups.OrderBy(g => g.Group, StringComparer.OrdinalIgnoreCase).ToArray();
        }

        public static string[] SplitGroup(string folder, bool removeEmptyEntries = false)
        {
            if (folder == null)
            {
                return new string[0];
            }
            return folder.Split(new[] { Separator }, removeEmptyEntries ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
        }

        /// <summary>
        /// The folder entries of each level of the path, outermost first. With isFolder the path
        /// is a folder's own path and its last level (the folder itself) is left out. Levels with
        /// no folder entry are skipped.
        /// </summary>
        public static Connection[] SplitInGroupConnections(List<Connection> connections, string groupName, bool isFolder)
        {
            return SplitInGroupConnections(connections, groupName, false, isFolder);
        }

        /// <summary>
        /// As the list overload, over the engine's entries; allowNull keeps a null in place of
        /// each level that has no folder entry.
        /// </summary>
        public static Connection[] SplitInGroupConnections(ConnectionEngine engine, string groupName, bool allowNull, bool isFolder = false)
        {
            return SplitInGroupConnections(engine.Connections.ToList(), groupName, allowNull, isFolder);
        }

        /// <summary>
        /// True when the path is the folder path or lies below it.
        /// </summary>
        private static bool IsInside(string path, string folder)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(folder))
            {
                return false;
            }
            return string.Equals(path, folder, StringComparison.OrdinalIgnoreCase) || path.StartsWith(folder + Separator, StringComparison.OrdinalIgnoreCase);
        }

        private static Connection[] SplitInGroupConnections(List<Connection> connections, string groupName, bool allowNull, bool isFolder)
        {
            string[] levels = SplitGroup(groupName, true);
            int count = isFolder ? levels.Length - 1 : levels.Length;
            List<Connection> result = new List<Connection>();
            string path = null;
            for (int i = 0; i < count; i++)
            {
                path = path == null ? levels[i] : path + Separator + levels[i];
                Connection group = connections.FirstOrDefault(c => c.ConnectionType == ConnectionType.Group && string.Equals(c.Group, path, StringComparison.OrdinalIgnoreCase));
                if (group != null || allowNull)
                {
                    result.Add(group);
                }
            }
            return result.ToArray();
        }
    }
}
