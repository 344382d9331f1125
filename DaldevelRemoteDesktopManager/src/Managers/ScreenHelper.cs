using Daldevel.RemoteDesktopManager.Kernel;


using Core;
using Core.Windows;

namespace Daldevel.RemoteDesktopManager.Managers
{
    static class ScreenHelper
    {
        /// <summary>
        /// Delegates the choice of screen for a monitor setting to the shared service.
        /// </summary>
        internal static IScreen GetDestinationScreen(DisplayMonitor displayMonitor)
        {
            return ScreenHelperService.GetDestinationScreen(displayMonitor);
        }
    }
}
