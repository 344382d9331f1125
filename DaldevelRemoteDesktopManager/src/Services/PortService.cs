/*
 * Port checks and random port selection, forwarded to the static PortManager with all arguments
 * unchanged.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class PortService : IPortService
    {
        public string ServiceName => nameof(PortService);

        #region Methods

        public bool IsPortInUse(int port)
        {
            return PortManager.IsPortInUse(port);
        }

        /// <summary>
        /// Defaults: a range from 10000 to 0xFFFF (65535), all three exclusion flags true, no
        /// custom exclusions (null), and no in-use check. A call with no arguments therefore sends
        /// exactly these values to PortManager.RandomPort.
        /// </summary>
        public int RandomPort(int fromValue = 10000, int toValue = 0xFFFF, bool excludeWellKnownPorts = true,
            bool excludeRegisteredPorts = true, bool excludeSessionsPorts = true, int[] excludedCustomPorts = null, bool checkPortInUse = false)
        {
            return PortManager.RandomPort(fromValue, toValue, excludeWellKnownPorts, excludeRegisteredPorts, excludeSessionsPorts, excludedCustomPorts, checkPortInUse);
        }

        #endregion Methods
    }
}
