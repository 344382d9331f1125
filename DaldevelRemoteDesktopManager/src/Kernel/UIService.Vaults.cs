using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Password-vault dialogs, handed on to the registered IUIService.
    /// </summary>
    public static partial class UIService
    {
        public static OnePasswordLoginResult ShowOnePasswordLogin(string databaseName) => Service.ShowOnePasswordLogin(databaseName);

        public static SelectOnePasswordEntryResult ShowSelectOnePasswordEntry(CredentialsConnection credentialConnection) => Service.ShowSelectOnePasswordEntry(credentialConnection);

        public static PasswordManagementTwoFactorResult ShowPasswordManagementTwoFactorLogin(PasswordManagerAccessTwoFactorMode mode, bool rememberMeVisible) => Service.ShowPasswordManagementTwoFactorLogin(mode, rememberMeVisible);

        public static PasswordManagerAccessDuoResult ShowPasswordManagerAccessDuo2FA(PasswordManagerAccess.Duo.DuoDevice[] devices, bool showFactors, bool rememberMeVisible, bool passcodeOnly) => Service.ShowPasswordManagerAccessDuo2FA(devices, showFactors, rememberMeVisible, passcodeOnly);

        public static string ShowZohoVaultTwoFactorAuthentification() => Service.ShowZohoVaultTwoFactorAuthentification();

        public static PasswordManagerAccess.LastPass.Account ShowSelectLastPassEntry(PasswordManagerAccess.LastPass.Account[] accounts) => Service.ShowSelectLastPassEntry(accounts);
    }
}
