namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Folder entries by path.
    /// </summary>
    public partial class ConnectionEngine
    {
        /// <summary>
        /// The folder entry whose full path (group, then name) is the given path; null if none.
        /// </summary>
        public Connection FindConnectionGroup(string groupPath, bool caseSensitive)
        {
            var comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return Connections.FirstOrDefault(c => c.ConnectionType == ConnectionType.Group
                && string.Equals(string.IsNullOrEmpty(c.Group) ? c.Name : c.Group, groupPath, comparison));
        }
    }
}
