namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How a 1Password account signs in: as a user on this device, or as a service account by token.
    /// </summary>
    public enum OnePasswordLoginMethod
    {
        SignInWithDevice,
        ServiceAccount,
    }

    /// <summary>
    /// The 1Password server of an account.
    /// </summary>
    public enum OnePasswordWebEndpoint
    {
        MyOnePasswordCom,
        AccountsOnePasswordEu,
        CaOnePasswordCom,
        Ent1PasswordCom,
        CustomDomain,
    }

    /// <summary>
    /// Which second-factor code a password-manager sign-in asks for.
    /// </summary>
    public enum PasswordManagerAccessTwoFactorMode
    {
        GoogleAuth,
        DuoPasscode,
    }
}
