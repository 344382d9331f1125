namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Resolves the user name, domain and password of the privileged-account file's entry, the
    /// same way as the personal credential file's.
    /// </summary>
    public class CredentialMyPrivilegedAccountResolver : CredentialMyPersonalCredentialResolver
    {
        public CredentialMyPrivilegedAccountResolver(CredentialsConnection credentials) : base(credentials)
        {
        }
    }
}
