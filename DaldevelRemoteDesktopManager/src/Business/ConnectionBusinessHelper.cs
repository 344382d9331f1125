namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Conversions of an entry's stored kind names to the kind enums; text that names no kind
    /// gives the enum's default value.
    /// </summary>
    public static partial class ConnectionBusinessHelper
    {
        public static ContactConnectionType ToContactConnectionType(string value) => ToEnum<ContactConnectionType>(value);

        public static CredentialResolverConnectionType ToCredentialResolverConnectionType(string value) => ToEnum<CredentialResolverConnectionType>(value);

        public static VPNApplication ToVPNApplication(string value) => ToEnum<VPNApplication>(value);

        public static DocumentConnectionType ToDocumentConnectionType(string value) => ToEnum<DocumentConnectionType>(value);

        public static GroupConnectionType ToGroupConnectionType(string value) => ToEnum<GroupConnectionType>(value);

        public static SyncConnectionType ToSyncConnectionType(string value) => ToEnum<SyncConnectionType>(value);

        public static SessionToolConnectionType ToSessionToolConnectionType(string value) => ToEnum<SessionToolConnectionType>(value);

        public static DataEntryConnectionType ToDataEntryConnectionType(string value) => ToEnum<DataEntryConnectionType>(value);

        private static T ToEnum<T>(string value) where T : struct
        {
            return Enum.TryParse(value, true, out T result) ? result : default(T);
        }
    }
}
