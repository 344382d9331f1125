using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.RDPClient;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// RDP setting conversions.
    /// </summary>
    public interface IRDPService : IService
    {
        bool IsRemoteDesktop60 { get; }

        string RemoteDesktopFileName { get; }

        string BuildCredentialTarget(string host);

        AuthentificationLevel GetAuthenticationLevel(uint authenticationLevel);

        uint GetAuthentificationLevelIntValue(AuthentificationLevel authentificationLevel);

        int GetColorIntValue(ScreenColor color);

        int GetKeyboardHookIntValue(KeyboardHook hook);

        Core.DataTable GetKeyboardLayoutDataTable();

        int GetKeyboardLayoutId(string layoutID);

        string GetKeyboardLayoutName(string layoutID);

        string GetRdpPluginDlls();

        SoundHook GetSoundHook(int value);

        int GetSoundHookIntValue(SoundHook hook);

        void InjectGateway(Connection connection, string gatewayId);

        Core.ClientSpec ToClientProtocolSpec(RDPClientSpec clientSpec);
    }
}
