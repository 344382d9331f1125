using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Folder paths and the folder entries that stand for them.
    /// </summary>
    public interface IGroupConnectionService
    {
        string ServiceName { get; }

        List<Connection> GetConnectionGroupList(ConnectionEngine engine, Connection[] connections, bool showCredentialGroupOnly = false, bool loadCredentialsInSessions = true);

        Connection[] GetAvailableGroups(Connection[] allConnections, Connection includeConnection);

        Connection[] SplitInGroupConnections(ConnectionEngine engine, string groupName, bool allowNull, bool isFolder = false);

        Connection[] SplitInGroupConnections(List<Connection> connections, string groupName, bool isFolder);

        string[] SplitGroup(string folder, bool removeEmptyEntries = false);
    }
}
