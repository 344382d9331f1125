namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The document of an .rdm export: entries, their attachments and documentation pages.
    /// </summary>
    public class RDMExport
    {
        public int Version { get; set; }

        public string DatabaseID { get; set; }

        public Connection[] Connections { get; set; }

        public AttachmentItem[] AttachmentItems { get; set; }

        public ConnectionHandbookPage[] ConnectionHandbookPages { get; set; }
    }
}
