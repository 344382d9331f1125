using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Which entry kinds this platform supports (SupportManager's table).
    /// </summary>
    public static class SupportService
    {
        public static bool IsSupported(IConnectionTypeDescriptor descriptor) => SupportManager.IsSupported(descriptor);
    }
}
