using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// What export and import use on a data source: its definition fields, attachments,
    /// documentation pages and checkout state.
    /// </summary>
    public abstract partial class BaseConnectionDataSource
    {
        private DataSourceAttachment attachment;
        private DataSourceHandbook handbook;
        private DataSourceState state;

        public string VersionStamp { get; set; }

        public string Yubikey { get; set; }

        /// <summary>
        /// Subscription expired: no changes allowed.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsExpired => false;

        [XmlIgnore]
        public DataSourceAttachment Attachment => attachment ?? (attachment = new DataSourceAttachment());

        [XmlIgnore]
        public DataSourceHandbook Handbook => handbook ?? (handbook = new DataSourceHandbook());

        [XmlIgnore]
        public DataSourceState State => state ?? (state = new DataSourceState());

        /// <summary>
        /// Forgets cached server credentials; local sources keep none.
        /// </summary>
        public virtual void ResetCredentialCache(bool clearAll)
        {
        }
    }

    /// <summary>
    /// Attachments of the entries of a data source (kept with the session).
    /// </summary>
    public class DataSourceAttachment
    {
        private readonly List<AttachmentItem> items = new List<AttachmentItem>();

        public void Save(AttachmentItem item)
        {
            items.RemoveAll(i => i.ID == item.ID);
            items.Add(item);
        }

        public List<AttachmentItem> GetAttachments(Connection connection)
        {
            return items.Where(i => i.ConnectionID == connection.IDString && i.PrivateAttachmentType == PrivateAttachmentType.Attachment).ToList();
        }

        public List<AttachmentItem> GetPrivateAttachments(Connection connection, PrivateAttachmentType type)
        {
            return items.Where(i => i.ConnectionID == connection.IDString && i.PrivateAttachmentType == type).ToList();
        }

        public byte[] GetDocument(AttachmentItem item)
        {
            return items.FirstOrDefault(i => i.ID == item.ID)?.AttachmentData ?? item.AttachmentData;
        }
    }

    /// <summary>
    /// Documentation pages of the entries of a data source.
    /// </summary>
    public class DataSourceHandbook
    {
        private readonly List<ConnectionHandbookPage> pages = new List<ConnectionHandbookPage>();

        public void Save(ConnectionHandbookPage page)
        {
            pages.RemoveAll(p => p.ID == page.ID);
            pages.Add(page);
        }

        public ConnectionHandbookPage[] GetHandbookPages(Connection connection)
        {
            return pages.Where(p => p.ConnectionID == connection.IDString).ToArray();
        }
    }

    /// <summary>
    /// Checkout state of entries; local sources have no checkouts.
    /// </summary>
    public class DataSourceState
    {
        public CheckOutInfo GetCheckOut(string connectionID, bool refresh)
        {
            return null;
        }
    }

    /// <summary>
    /// Who checked an entry out, and why.
    /// </summary>
    public class CheckOutInfo
    {
        public string UserID { get; set; }

        public string Comment { get; set; }
    }
}
