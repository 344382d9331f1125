namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A file attached to an entry; its password protects the attachment's content.
    /// </summary>
    public partial class AttachmentItem
    {
        public Guid ID { get; set; } = Guid.NewGuid();

        public string FileName { get; set; }

        public string Password { get; set; }
    }
}
