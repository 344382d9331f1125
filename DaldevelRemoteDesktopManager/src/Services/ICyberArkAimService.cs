using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// CyberArk AIM: an account's password from the Central Credential Provider.
    /// </summary>
    public interface ICyberArkAimService : IService
    {
        CyberArkAimPassword GetPassword(CyberArkAimParameter parameters);
    }
}
