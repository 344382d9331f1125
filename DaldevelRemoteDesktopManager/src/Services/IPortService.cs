namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Local port checks and random port picks.
    /// </summary>
    public interface IPortService : IService
    {
        bool IsPortInUse(int port);
        int RandomPort(int fromValue = 10000, int toValue = 0xFFFF, bool excludeWellKnownPorts = true,
            bool excludeRegisteredPorts = true, bool excludeSessionsPorts = true, int[] excludedCustomPorts = null, bool checkPortInUse = false);
    }
}
