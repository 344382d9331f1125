using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Finds and applies the private key of an entry.
    /// </summary>
    public interface IPrivateKeyService : IService
    {
        void ApplyPrivateKey(Connection connection);
        DataPrivateKey ResolvePrivateKey(Connection connection);
    }
}
