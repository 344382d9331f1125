using System.ComponentModel;
using System.Xml.Serialization;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The template and synchronizer parts of an entry.
    /// </summary>
    public partial class Connection
    {
        [DefaultValue(null)]
        public string TemplateName { get; set; }

        /// <summary>
        /// True for a template kept by the data source for all its users.
        /// </summary>
        public bool SharedTemplate { get; set; }

        /// <summary>
        /// True for a template kept in the user's own options.
        /// </summary>
        public bool LocalTemplate { get; set; }

        /// <summary>
        /// The ID of the template this entry was made from.
        /// </summary>
        [DefaultValue(null)]
        public string TemplateSourceID { get; set; }

        public TemplateConnection Template { get; set; } = new TemplateConnection();

        /// <summary>
        /// The members of a template group.
        /// </summary>
        [DefaultValue(null)]
        public Connection[] TemplateGroup { get; set; }

        [XmlIgnore]
        public bool IsTemplate => SharedTemplate || LocalTemplate;

        [XmlIgnore]
        public bool IsTemplateGroup => ConnectionType == ConnectionType.TemplateGroup;

        public SyncConnection Sync { get; set; } = new SyncConnection();

        /// <summary>
        /// The synchronizer that created the entry; empty once the entry is detached from it.
        /// </summary>
        [DefaultValue(null)]
        public string CreationSource { get; set; }

        [DefaultValue(null)]
        public string Status { get; set; }

        [DefaultValue(null)]
        public string StatusMessage { get; set; }

        private string hostFull;

        /// <summary>
        /// The host as typed, with an optional ":port"; Host until it is set.
        /// </summary>
        [DefaultValue(null)]
        public string HostFull
        {
            get => hostFull ?? Host ?? string.Empty;
            set => hostFull = value;
        }

        /// <summary>
        /// A port given as text (it may hold variables); empty to use HostPort.
        /// </summary>
        [DefaultValue(null)]
        public string CustomPort { get; set; }

        public HostSourceMode HostSourceMode { get; set; }

        /// <summary>
        /// The entry the host is taken from, per HostSourceMode.
        /// </summary>
        [DefaultValue(null)]
        public string HostConnectionID { get; set; }

        [DefaultValue(null)]
        public string HostUserName { get; set; }

        [DefaultValue(null)]
        public string HostDomain { get; set; }

        [DefaultValue(null)]
        public string HostPassword { get; set; }

        /// <summary>
        /// The credential entry the entry's credentials come from; null for its own.
        /// </summary>
        [DefaultValue(null)]
        public string CredentialConnectionID { get; set; }

        [DefaultValue(null)]
        public string CredentialConnectionSavedPath { get; set; }

        [DefaultValue(null)]
        public string CredentialDynamicValue { get; set; }

        [DefaultValue(null)]
        public string PersonalConnectionID { get; set; }

        [DefaultValue(null)]
        public string CredentialPrivateVaultSearchString { get; set; }

        /// <summary>
        /// Private-key settings of the file-transfer and terminal-tool entry families.
        /// </summary>
        public FtpConnection Ftp { get; set; } = new FtpConnection();

        public PuttyConnection Putty { get; set; } = new PuttyConnection();

        public ScpConnection Scp { get; set; } = new ScpConnection();

        public WebDavConnection WebDav { get; set; } = new WebDavConnection();

        [DefaultValue(null)]
        public string Description { get; set; }

        [DefaultValue(null)]
        public string DescriptionRtf { get; set; }

        [DefaultValue(null)]
        public string DescriptionUrl { get; set; }

        /// <summary>
        /// The main one of the entry's folders when Group lists several.
        /// </summary>
        [DefaultValue(null)]
        public string GroupMain { get; set; }

        /// <summary>
        /// The folders the entry is in: Group split at ';'.
        /// </summary>
        [XmlIgnore]
        public string[] Groups => string.IsNullOrEmpty(Group) ? new string[0] : Group.Split(';');

        public AlternateHostMode AlternateHostMode { get; set; }

        /// <summary>
        /// Other hosts tried in turn, one a line.
        /// </summary>
        [DefaultValue(null)]
        public string AlternateHosts { get; set; }

        [DefaultValue(null)]
        public byte[] Image { get; set; }

        [DefaultValue(null)]
        public string ImageName { get; set; }

        [DefaultValue(null)]
        public string ImageMD5 { get; set; }

        [DefaultValue(null)]
        public string CustomImageID { get; set; }

        public ConnectionSecurity Security { get; set; } = new ConnectionSecurity();

        [DefaultValue(null)]
        public string CreatedBy { get; set; }

        public DateTime CreationDateTime { get; set; }

        [DefaultValue(null)]
        public string UpdatedBy { get; set; }

        public DateTime UpdateDateTime { get; set; }

        /// <summary>
        /// The entries nested in this one in the old format (their ParentLegacy is this entry),
        /// and the sub-connections of a template group's entry.
        /// </summary>
        public List<Connection> Children { get; set; } = new List<Connection>();

        [XmlIgnore]
        public bool IsChildLegacy => ParentLegacy != null;

        [XmlIgnore]
        public string IDString => ID.ToString();

        /// <summary>
        /// Attaches an entry as a sub-connection of this one.
        /// </summary>
        public void AddChild(Connection child)
        {
            child.ParentID = IDString;
            Children.Add(child);
        }

        public void RemoveChildLegacy(Connection child)
        {
            Children.Remove(child);
            child.ParentLegacy = null;
        }

        /// <summary>
        /// True when the entry is of the same type and sub-type as mask.
        /// </summary>
        public bool IsTypeMatch(Connection mask)
        {
            return mask != null && ConnectionType == mask.ConnectionType && (ConnectionSubType ?? string.Empty) == (mask.ConnectionSubType ?? string.Empty);
        }

        public void ClearPasswordHistory()
        {
            MetaInformation.PasswordHistory = null;
            MetaInformation.SafePasswordHistory = null;
        }

        public Connection[] ToSingleArray() => new[] { this };

        /// <summary>
        /// Gives the entry a new ID.
        /// </summary>
        public static void ResetID(Connection connection)
        {
            connection.ID = Guid.NewGuid();
        }

        /// <summary>
        /// A deep copy (through the entry's XML form) that keeps the ID.
        /// </summary>
        public Connection Copy()
        {
            return SerializationManager.LoadObjectFromString<Connection>(SerializationManager.SaveObjectToString(this));
        }

        public Connection Clone() => Clone(true, true);

        /// <summary>
        /// A deep copy; without keepID it gets a new ID, without keepTemplateGroup its template
        /// group members are left out.
        /// </summary>
        public Connection Clone(bool keepID, bool keepTemplateGroup)
        {
            Connection clone = Copy();
            clone.ParentLegacy = ParentLegacy;
            if (!keepID)
            {
                ResetID(clone);
            }

            if (!keepTemplateGroup)
            {
                clone.TemplateGroup = null;
            }

            return clone;
        }
    }
}
