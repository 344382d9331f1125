using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The owner, document settings and content an export carries with an attachment.
    /// </summary>
    public partial class AttachmentItem
    {
        public string ConnectionID { get; set; }

        public AttachmentDocument Document { get; set; } = new AttachmentDocument();

        public byte[] AttachmentData { get; set; }

        /// <summary>
        /// Regular attachment or an image inside a documentation page.
        /// </summary>
        public PrivateAttachmentType PrivateAttachmentType { get; set; }
    }

    /// <summary>
    /// Settings of an attachment's document.
    /// </summary>
    public class AttachmentDocument
    {
        public bool AllowExport { get; set; } = true;
    }

    /// <summary>
    /// Kind of a private attachment.
    /// </summary>
    public enum PrivateAttachmentType
    {
        Attachment,
        AttachmentInHandbook,
    }
}
