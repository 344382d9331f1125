using Core.Windows;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Picks the desktop area for a monitor setting from GDK's monitor geometry.
    /// </summary>
    public static class ScreenHelperService
    {
        public static IScreen GetDestinationScreen(DisplayMonitor displayMonitor)
        {
            var screen = Gdk.Screen.Default;
            if (screen == null || screen.NMonitors == 0)
            {
                return null;
            }

            // UseAllMonitors: the union of every monitor's area.
            var bounds = screen.GetMonitorGeometry(0);
            for (var i = 1; i < screen.NMonitors; i++)
            {
                bounds = bounds.Union(screen.GetMonitorGeometry(i));
            }

            return new Screen(bounds);
        }

        private class Screen : IScreen
        {
            public Screen(Gdk.Rectangle bounds)
            {
                Bounds = bounds;
            }

            public Gdk.Rectangle Bounds { get; }
        }
    }
}
