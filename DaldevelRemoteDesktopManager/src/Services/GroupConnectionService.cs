/*
 * Routes group and folder operations on connection lists to the static GroupConnectionManager.
 * Each call's arguments reach the manager unchanged, including any optional flags left at their
 * defaults, and the class holds no state.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using System.Collections.Generic;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class GroupConnectionService : IGroupConnectionService
    {
        public string ServiceName => "GroupConnectionService";

        /// <summary>
        /// Both flags are optional here. showCredentialGroupOnly defaults to false and
        /// loadCredentialsInSessions defaults to true, and those are the values the manager gets
        /// when a caller omits them.
        /// </summary>
        public List<Connection> GetConnectionGroupList(ConnectionEngine engine, Connection[] connections, bool showCredentialGroupOnly = false, bool loadCredentialsInSessions = true)
        {
            return GroupConnectionManager.GetConnectionGroupList(engine, connections, showCredentialGroupOnly, loadCredentialsInSessions);
        }

        public Connection[] GetAvailableGroups(Connection[] allConnections, Connection includeConnection)
        {
            return GroupConnectionManager.GetAvailableGroups(allConnections, includeConnection);
        }

        /// <summary>
        /// This overload starts from an engine and takes allowNull, with isFolder optional and
        /// false by default. The next overload starts from an explicit list and requires isFolder.
        /// </summary>
        public Connection[] SplitInGroupConnections(ConnectionEngine engine, string groupName, bool allowNull, bool isFolder = false)
        {
            return GroupConnectionManager.SplitInGroupConnections(engine, groupName, allowNull, isFolder);
        }

        public Connection[] SplitInGroupConnections(List<Connection> connections, string groupName, bool isFolder)
        {
            return GroupConnectionManager.SplitInGroupConnections(connections, groupName, isFolder);
        }

        /// <summary>
        /// removeEmptyEntries defaults to false, so a call that omits it sends false to the
        /// manager.
        /// </summary>
        public string[] SplitGroup(string folder, bool removeEmptyEntries = false)
        {
            return GroupConnectionManager.SplitGroup(folder, removeEmptyEntries);
        }
    }
}
