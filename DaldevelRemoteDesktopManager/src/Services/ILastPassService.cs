using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// LastPass: sign-in with a credential entry, its accounts and the choice of one.
    /// </summary>
    public interface ILastPassService : IService
    {
        bool IsInitialized { get; }

        IEnumerable<PasswordManagerAccess.LastPass.Account> AccountList();

        void Init(CredentialsConnection credentialsConnection);

        PasswordManagerAccess.LastPass.Account SelectLastPassEntry(CredentialsConnection credentialConnection);

        bool TryGetItem(string accountId, out PasswordManagerAccess.LastPass.Account account);
    }
}
