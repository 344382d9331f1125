namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The linked credential and URL of a data entry.
    /// </summary>
    public partial class DataEntryConnection
    {
        public string Url { get; set; }

        public string CredentialConnectionID { get; set; }
    }

    /// <summary>
    /// The linked credential of a tool entry.
    /// </summary>
    public partial class ToolConnection
    {
        public string CredentialConnectionID { get; set; }
    }
}
