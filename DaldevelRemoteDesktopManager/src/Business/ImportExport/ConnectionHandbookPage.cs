namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A documentation page of an entry.
    /// </summary>
    public class ConnectionHandbookPage
    {
        public Guid ID { get; set; } = Guid.NewGuid();

        public string ConnectionID { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }
    }
}
