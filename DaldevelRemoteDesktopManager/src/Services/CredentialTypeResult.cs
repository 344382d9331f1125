using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The answer of the credential-kind dialog.
    /// </summary>
    public class CredentialTypeResult : ICredentialTypeResult
    {
        public bool Canceled { get; set; }

        public CredentialResolverConnectionType CredentialType { get; set; }

        public string ConnectionSubType { get; set; }
    }
}
