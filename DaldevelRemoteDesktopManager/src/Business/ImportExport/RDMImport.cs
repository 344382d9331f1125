namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What a set of imported files holds, ready to be saved into the data source.
    /// </summary>
    public class RDMImport
    {
        public Connection[] Connections { get; set; }

        public AttachmentItem[] AttachmentItems { get; set; }

        public ConnectionHandbookPage[] ConnectionHandbookPages { get; set; }
    }
}
