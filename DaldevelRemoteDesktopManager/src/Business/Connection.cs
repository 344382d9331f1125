using System.ComponentModel;
using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An entry of a data source (session, credential, folder, ...), kept by the data source as
    /// XML. Other parts of the entry live in the other partial files.
    /// </summary>
    public partial class Connection
    {
        public Guid ID { get; set; } = Guid.NewGuid();

        public string Name { get; set; }

        public ConnectionType ConnectionType { get; set; }

        /// <summary>
        /// The folder path of the entry, levels separated by a backslash; empty at the top.
        /// </summary>
        [DefaultValue(null)]
        public string Group { get; set; }

        /// <summary>
        /// The repository (vault) of the data source that holds the entry.
        /// </summary>
        [DefaultValue(null)]
        public string RepositoryID { get; set; }

        /// <summary>
        /// True for an entry of the user's private vault.
        /// </summary>
        [DefaultValue(false)]
        public bool IsPrivate { get; set; }

        [DefaultValue(SealState.None)]
        public SealState SealState { get; set; }

        /// <summary>
        /// The entry's password as the data source stores it; DataSourceManager.ResolvePassword
        /// gives the clear value.
        /// </summary>
        [DefaultValue(null)]
        public string Password { get; set; }

        /// <summary>
        /// The entry this one was made under in the old, nested format; null for others.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Connection ParentLegacy { get; set; }

        /// <summary>
        /// Set on a data source's root entry only.
        /// </summary>
        [DefaultValue(null)]
        public RootConnection Root { get; set; }

        /// <summary>
        /// The ID of the entry this one is a sub-connection of; null for a top-level entry.
        /// </summary>
        [DefaultValue(null)]
        public string ParentID { get; set; }

        [XmlIgnore]
        public bool IsSubConnection => !string.IsNullOrEmpty(ParentID);

        /// <summary>
        /// The ID of the entry holding this entry's private key (a credential entry); null when
        /// the key is found otherwise.
        /// </summary>
        [DefaultValue(null)]
        public string PrivateKeyConnectionID { get; set; }

        /// <summary>
        /// The name of the private-vault entry holding this entry's private key.
        /// </summary>
        [DefaultValue(null)]
        public string PrivateKeySearchString { get; set; }
    }
}
