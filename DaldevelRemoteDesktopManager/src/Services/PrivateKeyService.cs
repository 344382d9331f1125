/*
 * Private-key handling for connections, forwarded to the static PrivateKeyManager. ApplyPrivateKey
 * returns nothing, while ResolvePrivateKey returns the key object the manager produces.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class PrivateKeyService : IPrivateKeyService
    {
        public string ServiceName => "PrivateKeyService";

        #region Methods

        public void ApplyPrivateKey(Connection connection)
        {
            PrivateKeyManager.ApplyPrivateKey(connection);
        }

        public DataPrivateKey ResolvePrivateKey(Connection connection)
        {
            return PrivateKeyManager.ResolvePrivateKey(connection);
        }
        #endregion
    }
}
