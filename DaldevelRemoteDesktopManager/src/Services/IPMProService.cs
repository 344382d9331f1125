using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Password Manager Pro: an entry's account name and password, and the API tokens kept on this computer.
    /// </summary>
    public interface IPMProService : IService
    {
        string GetAccountName(CredentialsConnection connection);

        PMProToken[] GetAllLocalTokens();

        string GetPassword(CredentialsConnection connection);

        string ResolveLocalToken(string storedToken);
    }
}
