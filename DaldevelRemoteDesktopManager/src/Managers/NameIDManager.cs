using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The stable name identifier of an entry type: "EnumType.Member", followed by ".SubType" when
    /// a sub type is given (add-ons and other types told apart by sub type).
    /// </summary>
    public static class NameIDManager
    {
        public static string GetNameID(CredentialResolverConnectionType connectionType, string connectionSubType) => Build(connectionType, connectionSubType);

        public static string GetNameID(DocumentConnectionType connectionType, string connectionSubType) => Build(connectionType, connectionSubType);

        public static string GetNameID(GroupConnectionType connectionType, string connectionSubType) => Build(connectionType, connectionSubType);

        public static string GetNameID(DataEntryConnectionType connectionType, string connectionSubType) => Build(connectionType, connectionSubType);

        public static string GetNameID(ConnectionType connectionType, string connectionSubType) => Build(connectionType, connectionSubType);

        public static string GetNameID(SyncConnectionType connectionType, string connectionSubType) => Build(connectionType, connectionSubType);

        private static string Build<T>(T connectionType, string connectionSubType) where T : struct
        {
            var id = typeof(T).Name + "." + connectionType;
            return string.IsNullOrEmpty(connectionSubType) ? id : id + "." + connectionSubType;
        }
    }
}
