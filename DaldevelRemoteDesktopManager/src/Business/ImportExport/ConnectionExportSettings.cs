using System.Security;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What an .rdm/.rdx export keeps and how it is protected.
    /// </summary>
    public class ConnectionExportSettings
    {
        public bool IncludeCredentials { get; set; }

        public bool IncludeAttachments { get; set; }

        public bool IncludeDocumentation { get; set; }

        public bool IncludeRelated { get; set; }

        public bool ExcludeShortcuts { get; set; }

        public bool RemovePermissions { get; set; }

        public bool RemoveAllGroups { get; set; }

        public bool RememberFavorites { get; set; }

        public bool ResolveSensitivesAndPasswords { get; set; }

        public bool LogExport { get; set; } = true;

        /// <summary>
        /// When set, the export text is encrypted with it.
        /// </summary>
        public SecureString MasterKey { get; set; }

        public SerializationFormat ExportSerializationFormat { get; set; }

        public RDMExportVersion Version { get; set; }
    }
}
