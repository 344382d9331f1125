namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// Options of the RDP client program.
    /// </summary>
    public class RDPClientOptions
    {
    }
}
