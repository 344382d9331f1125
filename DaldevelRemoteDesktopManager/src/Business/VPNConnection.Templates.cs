using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// When the entry's VPN is closed.
    /// </summary>
    public partial class VPNConnection
    {
        [DefaultValue(VPNCloseMode.Immediately)]
        public VPNCloseMode CloseMode { get; set; }
    }
}
