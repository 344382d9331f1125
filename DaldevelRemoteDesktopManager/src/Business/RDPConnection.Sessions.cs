namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The remote application an RDP entry runs instead of a whole desktop.
    /// </summary>
    public partial class RDPConnection
    {
        public string RemoteApplicationProgram { get; set; }
    }
}
