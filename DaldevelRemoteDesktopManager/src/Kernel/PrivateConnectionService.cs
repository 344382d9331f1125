using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Static entry to the IPrivateConnectionService registered in the ServiceContainer.
    /// </summary>
    public static class PrivateConnectionService
    {
        private static IPrivateConnectionService Service => ServiceContainer.Resolve<IPrivateConnectionService>();

        public static Connection[] Connections => Service.Connections;
    }
}
