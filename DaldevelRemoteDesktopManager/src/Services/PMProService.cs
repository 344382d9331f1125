/*
 * Forwards credential lookups to the static PMProManager and returns its results unchanged,
 * including any null ones. The class holds no state, so each call reflects what the manager has at
 * that moment.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class PMProService : IPMProService
    {
        public string ServiceName => nameof(PMProService);

        public string GetAccountName(CredentialsConnection connection)
        {
           return PMProManager.GetAccountName(connection);
        }

        public PMProToken[] GetAllLocalTokens()
        {
            return PMProManager.GetAllLocalTokens();
        }

        public string GetPassword(CredentialsConnection connection)
        {
            return PMProManager.GetPassword(connection);
        }

        public string ResolveLocalToken(string storedToken)
        {
            return PMProManager.ResolveLocalToken(storedToken);
        }
    }
}
