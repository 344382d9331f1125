using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The credential kind the user picked, or Canceled.
    /// </summary>
    public interface ICredentialTypeResult
    {
        bool Canceled { get; }

        CredentialResolverConnectionType CredentialType { get; }

        string ConnectionSubType { get; }
    }
}
