namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A local listener of a running Jetsocat tunnel: the address the tunnel accepts on.
    /// </summary>
    public class JetsocatListener
    {
        public string BindAddrHost { get; set; }

        public int BindAddrPort { get; set; }
    }
}
