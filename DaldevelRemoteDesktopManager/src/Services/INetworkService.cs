namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The network service; it has no operations.
    /// </summary>
    public interface INetworkService : IService
    {
    }
}
