namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How far a credential getter goes to resolve a password.
    /// </summary>
    public enum CredentialResolveMode
    {
        Standard,
        SmartResolve,
        AllowCredentialRepository,
        PasswordOnly,
    }

    /// <summary>
    /// Which of an entry's credential slots a credential entry fills.
    /// </summary>
    public enum CredentialRepositoryDestination
    {
        Default,
        Connection,
        VpnCredentialConnection,
    }
}
