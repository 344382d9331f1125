/*
 * Maps a connection type and sub type to a name ID string by passing each call to the static
 * NameIDManager.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Services
{
#pragma warning disable CS1591
    public class NameIDService : INameIDService
    {
        /// <summary>
        /// Six overloads differ only in the enum type of the first argument; the compiler picks one
        /// from the argument's static type, and each passes both values through unchanged.
        /// </summary>
        public string GetNameID(CredentialResolverConnectionType connectionType, string connectionSubType)
        {
            return NameIDManager.GetNameID(connectionType, connectionSubType);
        }

        public string GetNameID(DocumentConnectionType connectionType, string connectionSubType)
        {
            return NameIDManager.GetNameID(connectionType, connectionSubType);
        }

        public string GetNameID(GroupConnectionType connectionType, string connectionSubType)
        {
            return NameIDManager.GetNameID(connectionType, connectionSubType);
        }

        public string GetNameID(DataEntryConnectionType connectionType, string connectionSubType)
        {
            return NameIDManager.GetNameID(connectionType, connectionSubType);
        }

        public string GetNameID(ConnectionType connectionType, string connectionSubType)
        {
            return NameIDManager.GetNameID(connectionType, connectionSubType);
        }

        public string GetNameID(SyncConnectionType connectionType, string connectionSubType)
        {
            return NameIDManager.GetNameID(connectionType, connectionSubType);
        }

        public string ServiceName => @"NameIDService";
    }
#pragma warning restore CS1591
}
