using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Dialogs of the password vaults.
    /// </summary>
    public partial interface IUIService
    {
        OnePasswordLoginResult ShowOnePasswordLogin(string databaseName);

        SelectOnePasswordEntryResult ShowSelectOnePasswordEntry(CredentialsConnection credentialConnection);

        PasswordManagementTwoFactorResult ShowPasswordManagementTwoFactorLogin(PasswordManagerAccessTwoFactorMode mode, bool rememberMeVisible);

        PasswordManagerAccessDuoResult ShowPasswordManagerAccessDuo2FA(PasswordManagerAccess.Duo.DuoDevice[] devices, bool showFactors, bool rememberMeVisible, bool passcodeOnly);

        string ShowZohoVaultTwoFactorAuthentification();

        PasswordManagerAccess.LastPass.Account ShowSelectLastPassEntry(PasswordManagerAccess.LastPass.Account[] accounts);
    }
}
