using System.Net.NetworkInformation;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Facts about the machine the program runs on.
    /// </summary>
    public static partial class ApplicationService
    {
        /// <summary>
        /// True when a network interface other than loopback is up.
        /// </summary>
        public static bool IsInternetConnected => NetworkInterface.GetIsNetworkAvailable();
    }
}
