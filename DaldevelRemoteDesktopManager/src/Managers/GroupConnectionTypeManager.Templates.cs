using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Folder duplicates.
    /// </summary>
    public static partial class GroupConnectionTypeManager
    {
        /// <summary>
        /// True when another folder entry with the same path (case-insensitive) is already in the
        /// current engine.
        /// </summary>
        public static bool IsDuplicate(Connection connection)
        {
            return EngineCurrencyManager.CurrentUIEngine.Connections.Any(c => c.ConnectionType == ConnectionType.Group && c.ID != connection.ID && string.Equals(c.Group, connection.Group, StringComparison.OrdinalIgnoreCase));
        }
    }
}
