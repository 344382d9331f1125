using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How a VPN entry is known to be open: by its network adapter instead of its session.
    /// </summary>
    public partial class VPNConnection
    {
        [DefaultValue(false)]
        public bool UseAdapterToDetectOpened { get; set; }
    }
}
