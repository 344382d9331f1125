using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The entry-type parts of an entry: its sub-type and the settings blocks of the entry
    /// families (session tool, ...).
    /// </summary>
    public partial class Connection
    {
        /// <summary>
        /// Sub-type within ConnectionType (e.g. an add-on's ID); null or empty for none.
        /// </summary>
        [DefaultValue(null)]
        public string ConnectionSubType { get; set; }

        /// <summary>
        /// Session-tool (macro/script) settings, and the credentials that tools run with.
        /// </summary>
        public ToolConnection Tools { get; set; } = new ToolConnection();

        /// <summary>
        /// Credential-entry settings (kind of credential, user name, password).
        /// </summary>
        public CredentialsConnection Credentials { get; set; } = new CredentialsConnection();

        /// <summary>
        /// Folder-entry settings (kind of folder, host and credentials for the entries inside).
        /// </summary>
        public GroupConnection GroupDetails { get; set; } = new GroupConnection();

        /// <summary>
        /// Data-entry settings (kinds, host, credentials, custom actions).
        /// </summary>
        public DataEntryConnection DataEntry { get; set; } = new DataEntryConnection();

        /// <summary>
        /// Document-entry settings (kind, where the content is kept, the content).
        /// </summary>
        public DocumentConnection Document { get; set; } = new DocumentConnection();

        /// <summary>
        /// Information part of the entry (contact kind and password for contact entries).
        /// </summary>
        public ConnectionMetaInformation MetaInformation { get; set; } = new ConnectionMetaInformation();
    }
}
