/*
 * Remote desktop protocol helpers, exposed as IRDPService. Most methods convert between enums,
 * numeric codes and keyboard layout identifiers by forwarding to the static RDPManager. Two
 * properties return fixed values without consulting it.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.RDPClient;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class RDPService : IRDPService
    {
        /// <summary>
        /// Fixed true, and the file name below is fixed empty, both independent of RDPManager.
        /// </summary>
        public bool IsRemoteDesktop60 => true;
        public string RemoteDesktopFileName => "";
        public string ServiceName => "RDPService";

        public string BuildCredentialTarget(string host)
        {
            return RDPManager.BuildCredentialTarget(host);
        }

        /// <summary>
        /// The interface spelling differs from the manager method it calls; a uint code in becomes
        /// the enum out.
        /// </summary>
        public AuthentificationLevel GetAuthenticationLevel(uint authenticationLevel)
        {
            return RDPManager.GetAuthentificationLevel(authenticationLevel);
        }

        /// <summary>
        /// Reverse of GetAuthenticationLevel, from enum to uint code. Whether a round trip gives
        /// back the same value depends on the manager.
        /// </summary>
        public uint GetAuthentificationLevelIntValue(AuthentificationLevel authentificationLevel)
        {
            return RDPManager.GetAuthentificationLevelIntValue(authentificationLevel);
        }

        /// <summary>
        /// Enum to int conversions; GetSoundHook below is the int to enum direction for sound.
        /// </summary>
        public int GetColorIntValue(ScreenColor color)
        {
            return RDPManager.GetColorIntValue(color);
        }

        public int GetKeyboardHookIntValue(KeyboardHook hook)
        {
            return RDPManager.GetKeyboardHookIntValue(hook);
        }

        public Core.DataTable GetKeyboardLayoutDataTable()
        {
            return RDPManager.GetKeyboardLayoutDataTable();
        }

        /// <summary>
        /// The same layoutID string can give a numeric id here or a display name from
        /// GetKeyboardLayoutName.
        /// </summary>
        public int GetKeyboardLayoutId(string layoutID)
        {
            return RDPManager.GetKeyboardLayoutId(layoutID);
        }

        public string GetKeyboardLayoutName(string layoutID)
        {
            return RDPManager.GetKeyboardLayoutName(layoutID);
        }

        public string GetRdpPluginDlls()
        {
            return RDPManager.GetRdpPluginDlls();
        }

        public SoundHook GetSoundHook(int value)
        {
            return RDPManager.GetSoundHook(value);
        }

        public int GetSoundHookIntValue(SoundHook hook)
        {
            return RDPManager.GetSoundHookIntValue(hook);
        }

        /// <summary>
        /// Returns nothing, so any change from injecting the gateway is made by the manager.
        /// </summary>
        public void InjectGateway(Connection connection, string gatewayId)
        {
            RDPManager.InjectGateway(connection, gatewayId);
        }

        /// <summary>
        /// Converts the client spec to the Core type by passing it to the manager unchanged.
        /// </summary>
        public Core.ClientSpec ToClientProtocolSpec(RDPClientSpec clientSpec)
        {
            return RDPManager.ToClientProtocolSpec(clientSpec);
        }
    }
}
