namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What was done with an entry, as written to the usage log.
    /// </summary>
    public enum ConnectionLogMessage
    {
        CopyString,
        CopyConnectionString,
        CopyDomain,
        CopyPassword,
        CopyUserName,
        ViewPassword,
        CredentialUsed,
        ExecuteTypingMacro,
        LoginCredentials,
        SuppliedLoginCredentials,
    }
}
