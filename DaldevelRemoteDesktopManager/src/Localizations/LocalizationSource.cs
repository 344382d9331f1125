using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Localizations
{
    /// <summary>
    /// Localised messages read from the resources in the current UI culture.
    /// </summary>
    public class LocalizationSource
    {
        public string UnableToConnectSonicWallVPN => MsgResources.UnableToConnectSonicWallVPN;

        public string UnableToDisconnectSonicWallVPN => MsgResources.UnableToDisconnectSonicWallVPN;

        public string UnableToOpenCommunicationSessionContinue => MsgResources.UnableToOpenCommunicationSessionContinue;

        public string UnableToOpenVPNContinue => MsgResources.UnableToOpenVPNContinue;
    }
}
