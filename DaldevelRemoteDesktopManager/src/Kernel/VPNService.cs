using Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Static entry to the VPN kinds.
    /// </summary>
    public static class VPNService
    {
        public static VPNTypeDescriptor Find(VPNApplication connectionType, string connectionSubType) => VPNManager.Find(connectionType, connectionSubType);
    }
}
