namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What a VPN add-on's Open gives back.
    /// </summary>
    public class VPNOpenResult
    {
        public string Name { get; set; }

        public bool Opened { get; set; }
    }
}
