using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The program's name.
    /// </summary>
    public static partial class ApplicationService
    {
        public static string ApplicationName => ApplicationManager.ApplicationName;
    }
}
