namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A starting point for a new data entry: its name and kind.
    /// </summary>
    public class DataEntryTemplate
    {
        public string Name { get; set; }

        public DataEntryConnectionType ConnectionType { get; set; }

        public string SubConnectionType { get; set; }
    }
}
