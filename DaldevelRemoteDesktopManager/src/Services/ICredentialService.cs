using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The system's credential store, and AuthAnvil resolution.
    /// </summary>
    public interface ICredentialService : IService
    {
        void Delete(string targetName);
        ICredentialEntry[] GetAvailableEntries();
        bool Read(string target, out string user, out string password);
        IResolvedAuthAnvilResult ResolveAuthAnvil(CredentialsConnection credentialConnection);
        bool TargetNameExists(string targetName);
        bool Write(string target, string user, string password, string comment);
    }
}
