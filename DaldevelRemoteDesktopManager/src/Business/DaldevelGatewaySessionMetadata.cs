namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The session a Daldevel gateway opened for a VPN entry.
    /// </summary>
    public class DaldevelGatewaySessionMetadata
    {
        public Guid SessionID { get; set; }
    }
}
