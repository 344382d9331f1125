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
