using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What import, export and the HTML reports read and write on an entry.
    /// </summary>
    public partial class Connection
    {
        /// <summary>
        /// The file name an entry was imported from.
        /// </summary>
        public string ImportSource { get; set; }

        /// <summary>
        /// The .rdp or .vnc file a linked entry opens.
        /// </summary>
        public string LinkedFileName { get; set; }

        public ScreenSize ScreenSize { get; set; }

        public RDPConnection RDP { get; set; } = new RDPConnection();

        public RunAsConnection RunAsConnection { get; set; } = new RunAsConnection();

        public PamConnection PAM { get; set; } = new PamConnection();

        public EmbeddedDataInfo EmbeddedDataInfo { get; set; }

        public DescriptionMode DescriptionMode { get; set; }

        public bool IsFavorite { get; set; }

        public string FavoritePath { get; set; }

        /// <summary>
        /// Hub-only settings; never exported.
        /// </summary>
        public HubSettings Hub { get; set; }

        /// <summary>
        /// The entry lives in another vault than the current one.
        /// </summary>
        [XmlIgnore]
        public bool IsExternalRepository => !string.IsNullOrEmpty(RepositoryID) && Daldevel.RemoteDesktopManager.Managers.RepositoryManager.Repository != null && RepositoryID != Daldevel.RemoteDesktopManager.Managers.RepositoryManager.RepositoryID;

        /// <summary>
        /// The icon name of the entry's type.
        /// </summary>
        public string GetSvgName()
        {
            return Daldevel.RemoteDesktopManager.Managers.ConnectionTypeManager.GetDescriptor(this)?.GetSvgName(ConnectionSubType) ?? Daldevel.RemoteDesktopManager.Managers.SvgNames.Import;
        }

        [XmlIgnore]
        public bool HasChildrenLegacy => Children != null && Children.Count > 0;

        /// <summary>
        /// The sub-entries, by name.
        /// </summary>
        public Connection[] GetChildrenSorted()
        {
            return (Children ?? new List<Connection>()).OrderBy(c => c.Name, StringComparer.CurrentCultureIgnoreCase).ToArray();
        }

        /// <summary>
        /// The URL description with the entry's variables filled in.
        /// </summary>
        public string GetDescriptionUrlFormatted()
        {
            return Daldevel.RemoteDesktopManager.Managers.VariableManager.FormatAddhoc(DescriptionUrl, false, this);
        }
    }

    /// <summary>
    /// RDP settings of an entry.
    /// </summary>
    public partial class RDPConnection
    {
        public string GatewayCredentialConnectionID { get; set; }

        public string GatewayHostname { get; set; }

        public int DesktopWidth { get; set; }

        public int DesktopHeight { get; set; }

        public bool FullScreen { get; set; }
    }

    /// <summary>
    /// "Run as" settings of an entry.
    /// </summary>
    public class RunAsConnection
    {
        public string CredentialConnectionID { get; set; }
    }

    /// <summary>
    /// Privileged-access (PAM) data of an entry.
    /// </summary>
    public class PamConnection
    {
        public string ProviderName { get; set; }

        public PamConnectionType PamType { get; set; }

        public string ConnectionSubType { get; set; }

        public PamCheckout[] Checkouts { get; set; }

        public bool LastHeartbeatSuccessful { get; set; }

        public DateTime? LastHeartbeatDateTime { get; set; }
    }

    /// <summary>
    /// One checkout of a PAM entry.
    /// </summary>
    public class PamCheckout
    {
        public string UserName { get; set; }

        public PamCheckoutStatus Status { get; set; }
    }

    /// <summary>
    /// State of a PAM checkout.
    /// </summary>
    public enum PamCheckoutStatus
    {
        CheckedOut,
        LockDueToFailure,
    }

    /// <summary>
    /// Sync state of a PAM entry with its vault.
    /// </summary>
    public enum PamSyncStatus
    {
        InSync,
        OutOfSync,
    }

    /// <summary>
    /// Where an entry's embedded document sits.
    /// </summary>
    public class EmbeddedDataInfo
    {
        public string SubType { get; set; }
    }

    /// <summary>
    /// Hub settings of an entry.
    /// </summary>
    public class HubSettings
    {
    }

    /// <summary>
    /// Kind of an entry's description.
    /// </summary>
    public enum DescriptionMode
    {
        Plain,
        Rtf,
        Url,
    }

    /// <summary>
    /// Whether an entry is kept for offline use.
    /// </summary>
    public enum AllowOffline
    {
        Default,
        No,
    }

    /// <summary>
    /// Export format recorded in the log.
    /// </summary>
    public enum LogConnectionExportedFormat
    {
        Unspecified,
        Rdm,
        Json,
        Csv,
        HTML,
        HtmlZipEncrypted,
        XmlEncrypted,
    }
}
