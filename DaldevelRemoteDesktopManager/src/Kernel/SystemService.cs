using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// System facts for code that reaches them through the kernel.
    /// </summary>
    public static class SystemService
    {
        public static bool IsDevelopmentComputer => SystemManager.IsDevelopmentComputer;
    }
}
