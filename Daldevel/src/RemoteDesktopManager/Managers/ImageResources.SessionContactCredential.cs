/*
 * Exposes session, contact and credential icons as static read-only properties of ImageResources,
 * each getter passing a fixed string key to GetLargeImage or GetSmallImage on the same class. This
 * part keeps no state, so every read calls the helper again, and any caching or failed-lookup
 * behaviour comes from those two helpers. The helper called picks the size and the key picks the
 * artwork, so each Large and Small pair here passes the identical key. Several properties pass a
 * key that differs from their own name or is shared with another property, so renaming an asset
 * means searching the key strings rather than the property names.
 */
using Daldevel.Drawing;
using System.Collections.Concurrent;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImageResources
    {
        /// <summary>
        /// Small variant for the "SessionFirefox" key. The key carries no size suffix; the small
        /// size comes only from calling GetSmallImage rather than GetLargeImage.
        /// </summary>
        public static Image SessionFirefoxSmall
        {
            // The fully qualified call resolves to this same static class, so it behaves the same
            // as an unqualified GetSmallImage call made from inside the class.
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionFirefox"); }
        }

        /// <summary>
        /// The pattern used throughout, traced: SessionFtpLarge passes "SessionFtp" to
        /// GetLargeImage, and SessionFtpSmall just below passes the same "SessionFtp" to
        /// GetSmallImage, so the pair differs only in which helper runs.
        /// </summary>
        public static Image SessionFtpLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionFtp"); }
        }

        /// <summary>
        /// If the "SessionFtp" key is renamed in the image store, both this getter and the Large
        /// one above must change together, or the two sizes stop matching.
        /// </summary>
        public static Image SessionFtpSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionFtp"); }
        }

        /// <summary>
        /// Nothing is stored in this property. Code that reads it repeatedly, for example while
        /// painting a list, calls GetLargeImage each time.
        /// </summary>
        public static Image SessionGatewayLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionGateway"); }
        }

        public static Image SessionGatewaySmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionGateway"); }
        }

        /// <summary>
        /// The session key "SessionGoogleChrome" is separate from the credential key
        /// "CredentialGoogleChrome" further down, so changing the artwork behind one leaves the
        /// other as it was.
        /// </summary>
        public static Image SessionGoogleChromeLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionGoogleChrome"); }
        }

        public static Image SessionGoogleChromeSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionGoogleChrome"); }
        }

        /// <summary>
        /// Uses its own session key, separate from "CredentialGoogleCloud" in the credential group
        /// below, so the two icons can differ.
        /// </summary>
        public static Image SessionGoogleCloudLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionGoogleCloud"); }
        }

        public static Image SessionGoogleCloudSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionGoogleCloud"); }
        }

        /// <summary>
        /// Session and credential icons for this service use the separate keys "SessionGoogleDrive"
        /// and "CredentialGoogleDrive", so they are not tied together.
        /// </summary>
        public static Image SessionGoogleDriveLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionGoogleDrive"); }
        }

        public static Image SessionGoogleDriveSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionGoogleDrive"); }
        }

        /// <summary>
        /// Key matches the property stem exactly. Large and Small below share "SessionGoToAssist",
        /// so both sizes come from the same named entry.
        /// </summary>
        public static Image SessionGoToAssistLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionGoToAssist"); }
        }

        public static Image SessionGoToAssistSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionGoToAssist"); }
        }

        /// <summary>
        /// Pairs with SessionHostSmall further down. The SessionHostSessionTool pair in between
        /// uses a different key, so the two pairs do not share artwork.
        /// </summary>
        public static Image SessionHostLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionHost"); }
        }

        /// <summary>
        /// The key "SessionSession" has nothing in common with this property's name. It is the same
        /// key used by SessionLarge and SessionSmall, so this property returns whatever those two
        /// return for the same size.
        /// </summary>
        public static Image SessionHostSessionToolLarge
        {
            // A change to the "SessionSession" entry changes this icon, SessionLarge and, at the
            // small size, SessionHostSessionToolSmall and SessionSmall at once.
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSession"); }
        }

        /// <summary>
        /// Small counterpart of SessionHostSessionToolLarge, also keyed by "SessionSession", so it
        /// matches SessionSmall.
        /// </summary>
        public static Image SessionHostSessionToolSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSession"); }
        }

        /// <summary>
        /// Completes the "SessionHost" pair begun by SessionHostLarge. The two are separated by the
        /// SessionHostSessionTool pair, which uses a different key.
        /// </summary>
        public static Image SessionHostSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionHost"); }
        }

        /// <summary>
        /// The key is spelled "SessionHPILo" with a lowercase final letter, unlike the property
        /// name. Renaming the property does not change the key, and a search for the property's
        /// spelling will not find the key.
        /// </summary>
        public static Image SessionHPILOLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionHPILo"); }
        }

        /// <summary>
        /// Passes the same mixed-case "SessionHPILo" key as the Large getter, so the two sizes stay
        /// matched.
        /// </summary>
        public static Image SessionHPILOSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionHPILo"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionHyperVConsole". Both sizes depend on that exact
        /// string.
        /// </summary>
        public static Image SessionHyperVConsoleLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionHyperVConsole"); }
        }

        public static Image SessionHyperVConsoleSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionHyperVConsole"); }
        }

        /// <summary>
        /// The short key "SessionIE" is shared by this pair only. No other property in this class
        /// passes it.
        /// </summary>
        public static Image SessionIELarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionIE"); }
        }

        public static Image SessionIESmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionIE"); }
        }

        /// <summary>
        /// Key equals the property stem. The Large and Small getters pass the same
        /// "SessionIntelAMT" string.
        /// </summary>
        public static Image SessionIntelAMTLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionIntelAMT"); }
        }

        public static Image SessionIntelAMTSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionIntelAMT"); }
        }

        /// <summary>
        /// A report-style session icon. Both sizes read the "SessionInventoryReport" entry.
        /// </summary>
        public static Image SessionInventoryReportLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionInventoryReport"); }
        }

        public static Image SessionInventoryReportSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionInventoryReport"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionITerm", with the capital T kept in the string.
        /// </summary>
        public static Image SessionITermLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionITerm"); }
        }

        public static Image SessionITermSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionITerm"); }
        }

        /// <summary>
        /// SessionLarge passes "SessionSession", the same key as SessionHostSessionToolLarge, so
        /// both return the same large icon.
        /// </summary>
        public static Image SessionLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSession"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionLogMeIn". Both sizes depend on it.
        /// </summary>
        public static Image SessionLogMeInLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionLogMeIn"); }
        }

        public static Image SessionLogMeInSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionLogMeIn"); }
        }

        /// <summary>
        /// The session key "SessionOneDrive" is separate from "CredentialOneDrive" in the
        /// credential group, so the two icons can change independently.
        /// </summary>
        public static Image SessionOneDriveLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionOneDrive"); }
        }

        public static Image SessionOneDriveSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionOneDrive"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionOpera".
        /// </summary>
        public static Image SessionOperaLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionOpera"); }
        }

        public static Image SessionOperaSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionOpera"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionPCAnywhere". Both sizes pass it unchanged.
        /// </summary>
        public static Image SessionPCAnywhereLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionPCAnywhere"); }
        }

        public static Image SessionPCAnywhereSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionPCAnywhere"); }
        }

        /// <summary>
        /// Both sizes read the "SessionPlayList" entry. The key keeps the capital L of the property
        /// name.
        /// </summary>
        public static Image SessionPlayListLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionPlayList"); }
        }

        public static Image SessionPlayListSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionPlayList"); }
        }

        /// <summary>
        /// The port-forward icon has its own key. It does not share "SessionProxyTunnel" or
        /// "SessionSshTunnel".
        /// </summary>
        public static Image SessionPortForwardLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionPortForward"); }
        }

        public static Image SessionPortForwardSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionPortForward"); }
        }

        /// <summary>
        /// This pair appears out of name order among the P entries. Declaration order has no effect
        /// on which key each getter passes.
        /// </summary>
        public static Image SessionChocolateyLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionChocolatey"); }
        }

        public static Image SessionChocolateySmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionChocolatey"); }
        }

        /// <summary>
        /// The plain "SessionPowerShell" key is separate from "SessionPowerShellRemoteConsole" just
        /// below, so the local and remote console icons can differ.
        /// </summary>
        public static Image SessionPowerShellLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionPowerShell"); }
        }

        /// <summary>
        /// Uses the longer "SessionPowerShellRemoteConsole" key. Do not confuse it with the plain
        /// "SessionPowerShell" key of the surrounding pair.
        /// </summary>
        public static Image SessionPowerShellRemoteConsoleLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionPowerShellRemoteConsole"); }
        }

        public static Image SessionPowerShellRemoteConsoleSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionPowerShellRemoteConsole"); }
        }

        /// <summary>
        /// Completes the "SessionPowerShell" pair started by SessionPowerShellLarge, after the
        /// remote-console pair.
        /// </summary>
        public static Image SessionPowerShellSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionPowerShell"); }
        }

        /// <summary>
        /// "SessionProxyTunnel" is separate from the "SessionProxyServer" key used by
        /// SessionProxyServerSmall and SessionProxyServerLarge further down.
        /// </summary>
        public static Image SessionProxyTunnelLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionProxyTunnel"); }
        }

        public static Image SessionProxyTunnelSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionProxyTunnel"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionPutty".
        /// </summary>
        public static Image SessionPuttyLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionPutty"); }
        }

        public static Image SessionPuttySmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionPutty"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionRadmin".
        /// </summary>
        public static Image SessionRadminLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionRadmin"); }
        }

        public static Image SessionRadminSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionRadmin"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionRDCommander". The capital letters are kept in the
        /// string.
        /// </summary>
        public static Image SessionRDCommanderLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionRDCommander"); }
        }

        public static Image SessionRDCommanderSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionRDCommander"); }
        }

        /// <summary>
        /// Both sizes read the "SessionRDP" entry.
        /// </summary>
        public static Image SessionRDPLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionRDP"); }
        }

        public static Image SessionRDPSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionRDP"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionRemoteAssistance".
        /// </summary>
        public static Image SessionRemoteAssistanceLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionRemoteAssistance"); }
        }

        public static Image SessionRemoteAssistanceSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionRemoteAssistance"); }
        }

        /// <summary>
        /// Both sizes pass "SessionRepository" unchanged.
        /// </summary>
        public static Image SessionRepositoryLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionRepository"); }
        }

        public static Image SessionRepositorySmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionRepository"); }
        }

        /// <summary>
        /// Passes "SessionRoyalTS" to GetLargeImage. No Small getter in this part passes that key.
        /// </summary>
        public static Image SessionRoyalTSLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionRoyalTS"); }
        }

        /// <summary>
        /// The property name ends in Console, but the key is the shorter "SessionS3". Lookups that
        /// go by the property name will not find this key.
        /// </summary>
        public static Image SessionS3ConsoleLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionS3"); }
        }

        /// <summary>
        /// Same shortened "SessionS3" key as the Large getter above.
        /// </summary>
        public static Image SessionS3ConsoleSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionS3"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionSafari".
        /// </summary>
        public static Image SessionSafariLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSafari"); }
        }

        public static Image SessionSafariSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSafari"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionScreenConnect".
        /// </summary>
        public static Image SessionScreenConnectLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionScreenConnect"); }
        }

        public static Image SessionScreenConnectSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionScreenConnect"); }
        }

        /// <summary>
        /// The key is "SessionSoftware", not a serial-based name. It is separate from
        /// "SessionSerialPort", which SessionSerialPortLarge and SessionSerialPortSmall pass, so
        /// SessionSerial and SessionSerialPort show different icons.
        /// </summary>
        public static Image SessionSerialLarge
        {
            // Changing the "SessionSoftware" entry changes what both SessionSerial getters return.
            // The SessionSerialPort pair is unaffected.
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSoftware"); }
        }

        /// <summary>
        /// Small counterpart, also keyed by "SessionSoftware".
        /// </summary>
        public static Image SessionSerialSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSoftware"); }
        }

        /// <summary>
        /// "SessionSFtp" is separate from both "SessionFtp" and the "SessionSCP" key used by
        /// SessionScpLarge and SessionScpSmall, so the three file-transfer icons are independent.
        /// </summary>
        public static Image SessionSFtpLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSFtp"); }
        }

        public static Image SessionSFtpSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSFtp"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionSkype".
        /// </summary>
        public static Image SessionSkypeLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSkype"); }
        }

        public static Image SessionSkypeSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSkype"); }
        }

        /// <summary>
        /// SessionSmall passes "SessionSession", matching SessionHostSessionToolSmall at the small
        /// size.
        /// </summary>
        public static Image SessionSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSession"); }
        }

        /// <summary>
        /// Both sizes read "SessionSmartFolder".
        /// </summary>
        public static Image SessionSmartFolderLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSmartFolder"); }
        }

        public static Image SessionSmartFolderSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSmartFolder"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionSNMP", all capitals.
        /// </summary>
        public static Image SessionSNMPLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSNMP"); }
        }

        public static Image SessionSNMPSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSNMP"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionSpiceworks".
        /// </summary>
        public static Image SessionSpiceworksLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSpiceworks"); }
        }

        public static Image SessionSpiceworksSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSpiceworks"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionSplunk".
        /// </summary>
        public static Image SessionSplunkLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSplunk"); }
        }

        public static Image SessionSplunkSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSplunk"); }
        }

        /// <summary>
        /// The plain "SessionSsh" key is one of four separate keys for this family, along with
        /// "SessionSshShell", "SessionSshTerminal" and "SessionSshTunnel", and no two of them share
        /// artwork.
        /// </summary>
        public static Image SessionSshLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSsh"); }
        }

        /// <summary>
        /// Pairs with SessionSshShellSmall just below. SessionSshSmall follows it and belongs to
        /// the plain "SessionSsh" pair.
        /// </summary>
        public static Image SessionSshShellLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSshShell"); }
        }

        public static Image SessionSshShellSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSshShell"); }
        }

        /// <summary>
        /// Completes the plain "SessionSsh" pair begun at SessionSshLarge.
        /// </summary>
        public static Image SessionSshSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSsh"); }
        }

        /// <summary>
        /// Uses "SessionSshTerminal", unlike the telnet terminal pair, which reuses the plain
        /// telnet key.
        /// </summary>
        public static Image SessionSshTerminalLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSshTerminal"); }
        }

        public static Image SessionSshTerminalSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSshTerminal"); }
        }

        /// <summary>
        /// The tunnel key is separate from "SessionProxyTunnel" and "SessionPortForward".
        /// </summary>
        public static Image SessionSshTunnelLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSshTunnel"); }
        }

        public static Image SessionSshTunnelSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSshTunnel"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionTeampass".
        /// </summary>
        public static Image SessionTeampassLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionTeampass"); }
        }

        public static Image SessionTeampassSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionTeampass"); }
        }

        /// <summary>
        /// The console key "SessionTeamViewerConsole" is separate from "SessionTeamViewer" in the
        /// next pair, so the two can show different artwork.
        /// </summary>
        public static Image SessionTeamViewerConsoleLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionTeamViewerConsole"); }
        }

        public static Image SessionTeamViewerConsoleSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionTeamViewerConsole"); }
        }

        /// <summary>
        /// Plain "SessionTeamViewer" key, separate from the console variant above.
        /// </summary>
        public static Image SessionTeamViewerLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionTeamViewer"); }
        }

        public static Image SessionTeamViewerSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionTeamViewer"); }
        }

        /// <summary>
        /// "SessionTelnet" is also passed by the SessionTelnetTerminal pair, so this pair and that
        /// one always return the same icon for a given size.
        /// </summary>
        public static Image SessionTelnetLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionTelnet"); }
        }

        public static Image SessionTelnetSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionTelnet"); }
        }

        /// <summary>
        /// Passes the plain "SessionTelnet" key, not a terminal-specific one. It is therefore the
        /// same icon as SessionTelnetLarge.
        /// </summary>
        public static Image SessionTelnetTerminalLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionTelnet"); }
        }

        /// <summary>
        /// Same "SessionTelnet" key as SessionTelnetSmall.
        /// </summary>
        public static Image SessionTelnetTerminalSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionTelnet"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionTerminalServices".
        /// </summary>
        public static Image SessionTerminalServicesLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionTerminalServices"); }
        }

        public static Image SessionTerminalServicesSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionTerminalServices"); }
        }

        /// <summary>
        /// The property is spelled Tftp, but the key is the all-capitals "SessionTFTP".
        /// SessionTFTPLarge further down passes that same key, so the two properties are
        /// interchangeable.
        /// </summary>
        public static Image SessionTftpLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionTFTP"); }
        }

        /// <summary>
        /// Same "SessionTFTP" key as SessionTFTPSmall, which differs from this property only in
        /// capitalization.
        /// </summary>
        public static Image SessionTftpSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionTFTP"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionVirtualBox".
        /// </summary>
        public static Image SessionVirtualBoxLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionVirtualBox"); }
        }

        public static Image SessionVirtualBoxSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionVirtualBox"); }
        }

        /// <summary>
        /// "SessionVirtualPC" is separate from "SessionWindowsVirtualPC", used by the
        /// SessionWindowsVirtualPC pair.
        /// </summary>
        public static Image SessionVirtualPCLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionVirtualPC"); }
        }

        public static Image SessionVirtualPCSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionVirtualPC"); }
        }

        /// <summary>
        /// "SessionVMRC" is separate from "SessionVMwareVmrcConsole", used by the
        /// SessionVMwareVmrcConsole pair.
        /// </summary>
        public static Image SessionVMRCLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionVMRC"); }
        }

        public static Image SessionVMRCSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionVMRC"); }
        }

        /// <summary>
        /// The console property passes the plain "SessionVMWare" key. SessionVMWareLarge and
        /// SessionVMWareSmall pass it too, so all three return one icon per size.
        /// </summary>
        public static Image SessionVMWareConsoleLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionVMWare"); }
        }

        public static Image SessionVMWareConsoleSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionVMWare"); }
        }

        /// <summary>
        /// Uses its own "SessionVMWareInfra" key, unlike the console variant, which reuses
        /// "SessionVMWare".
        /// </summary>
        public static Image SessionVMWareInfraLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionVMWareInfra"); }
        }

        public static Image SessionVMWareInfraSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionVMWareInfra"); }
        }

        /// <summary>
        /// Same "SessionVMWare" key as SessionVMWareConsoleLarge. SessionVMWareSmall, declared
        /// further down, completes this pair.
        /// </summary>
        public static Image SessionVMWareLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionVMWare"); }
        }

        /// <summary>
        /// Small half of the "SessionProxyServer" pair. The Large half, SessionProxyServerLarge, is
        /// declared later, and order does not matter.
        /// </summary>
        public static Image SessionProxyServerSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionProxyServer"); }
        }

        /// <summary>
        /// All-capitals twin of SessionTftpLarge, passing the same "SessionTFTP" key.
        /// </summary>
        public static Image SessionTFTPLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionTFTP"); }
        }

        public static Image SessionTFTPSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionTFTP"); }
        }

        /// <summary>
        /// "SessionSerialPort" is a separate entry from the "SessionSoftware" key behind the
        /// SessionSerial pair.
        /// </summary>
        public static Image SessionSerialPortLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSerialPort"); }
        }

        public static Image SessionSerialPortSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSerialPort"); }
        }

        /// <summary>
        /// The key is spelled "SessionSCP" in capitals, while the property uses Scp. Both sizes
        /// pass the capitalized form.
        /// </summary>
        public static Image SessionScpLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionSCP"); }
        }

        public static Image SessionScpSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionSCP"); }
        }

        /// <summary>
        /// Large half of the "SessionProxyServer" pair that starts with SessionProxyServerSmall.
        /// </summary>
        public static Image SessionProxyServerLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionProxyServer"); }
        }

        /// <summary>
        /// Passes "SessionVMWare", the same key as SessionVMWareConsoleSmall.
        /// </summary>
        public static Image SessionVMWareSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionVMWare"); }
        }

        /// <summary>
        /// The key keeps the mixed "VMware" and "Vmrc" casing of the property name, unlike the
        /// "SessionVMWare" keys elsewhere.
        /// </summary>
        public static Image SessionVMwareVmrcConsoleLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionVMwareVmrcConsole"); }
        }

        public static Image SessionVMwareVmrcConsoleSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionVMwareVmrcConsole"); }
        }

        /// <summary>
        /// Uses "SessionVMWareWorkstation", a separate entry from "SessionVMWare" and
        /// "SessionVMWareInfra".
        /// </summary>
        public static Image SessionVMWareWorkstationLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionVMWareWorkstation"); }
        }

        public static Image SessionVMWareWorkstationSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionVMWareWorkstation"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionVNC".
        /// </summary>
        public static Image SessionVNCLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionVNC"); }
        }

        public static Image SessionVNCSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionVNC"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionVPN".
        /// </summary>
        public static Image SessionVPNLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionVPN"); }
        }

        public static Image SessionVPNSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionVPN"); }
        }

        /// <summary>
        /// The key is the shorter "SessionWeb", not the property's WebBrowser stem. A search for
        /// the property name will not find it.
        /// </summary>
        public static Image SessionWebBrowserLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionWeb"); }
        }

        public static Image SessionWebBrowserSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionWeb"); }
        }

        /// <summary>
        /// "SessionWebDav" is a separate entry from the "SessionWeb" key just above.
        /// </summary>
        public static Image SessionWebDavLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionWebDav"); }
        }

        public static Image SessionWebDavSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionWebDav"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionWinbox".
        /// </summary>
        public static Image SessionWinboxLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionWinbox"); }
        }

        public static Image SessionWinboxSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionWinbox"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionWindowsAdminCenter".
        /// </summary>
        public static Image SessionWindowsAdminCenterLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionWindowsAdminCenter"); }
        }

        public static Image SessionWindowsAdminCenterSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionWindowsAdminCenter"); }
        }

        /// <summary>
        /// Separate from "SessionVirtualPC". The two virtual-PC icons can differ.
        /// </summary>
        public static Image SessionWindowsVirtualPCLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionWindowsVirtualPC"); }
        }

        public static Image SessionWindowsVirtualPCSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionWindowsVirtualPC"); }
        }

        /// <summary>
        /// The Console suffix is dropped from the key, which is "SessionXenServer".
        /// </summary>
        public static Image SessionXenServerConsoleLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionXenServer"); }
        }

        public static Image SessionXenServerConsoleSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionXenServer"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionActiveDirectoryConsole". The Console suffix is kept
        /// here, unlike some console pairs above.
        /// </summary>
        public static Image SessionActiveDirectoryConsoleLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionActiveDirectoryConsole"); }
        }

        public static Image SessionActiveDirectoryConsoleSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionActiveDirectoryConsole"); }
        }

        /// <summary>
        /// Key equals the property stem "SessionAddOn".
        /// </summary>
        public static Image SessionAddOnLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionAddOn"); }
        }

        public static Image SessionAddOnSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionAddOn"); }
        }

        /// <summary>
        /// Last session pair. Its key equals the property stem "SessionXWindow".
        /// </summary>
        public static Image SessionXWindowLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("SessionXWindow"); }
        }

        public static Image SessionXWindowSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("SessionXWindow"); }
        }

        /// <summary>
        /// Contact icons start here. Their keys carry a "Contact" prefix instead of "Session", so
        /// they are looked up through the same two helpers by key alone.
        /// </summary>
        public static Image ContactCompanyLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("ContactCompany"); }
        }

        public static Image ContactCompanySmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("ContactCompany"); }
        }

        public static Image ContactCustomerLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("ContactCustomer"); }
        }

        public static Image ContactCustomerSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("ContactCustomer"); }
        }

        /// <summary>
        /// The Default property passes "ContactContact", not a Default-based key. A search for the
        /// property name will not find the key.
        /// </summary>
        public static Image ContactDefaultLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("ContactContact"); }
        }

        /// <summary>
        /// Small counterpart, also keyed by "ContactContact".
        /// </summary>
        public static Image ContactDefaultSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("ContactContact"); }
        }

        /// <summary>
        /// Key equals the property stem "ContactEmployee".
        /// </summary>
        public static Image ContactEmployeeLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("ContactEmployee"); }
        }

        public static Image ContactEmployeeSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("ContactEmployee"); }
        }

        /// <summary>
        /// Key equals the property stem "ContactFamily".
        /// </summary>
        public static Image ContactFamilyLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("ContactFamily"); }
        }

        public static Image ContactFamilySmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("ContactFamily"); }
        }

        /// <summary>
        /// Key equals the property stem "ContactSupplier".
        /// </summary>
        public static Image ContactSupplierLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("ContactSupplier"); }
        }

        public static Image ContactSupplierSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("ContactSupplier"); }
        }

        /// <summary>
        /// Last contact pair. Its key equals the property stem "ContactSupport".
        /// </summary>
        public static Image ContactSupportLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("ContactSupport"); }
        }

        public static Image ContactSupportSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("ContactSupport"); }
        }

        /// <summary>
        /// Credential icons start here. Their keys carry a "Credential" prefix, separate from any
        /// session key with the same suffix.
        /// </summary>
        public static Image CredentialAppleKeychainLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialAppleKeychain"); }
        }

        public static Image CredentialAppleKeychainSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialAppleKeychain"); }
        }

        /// <summary>
        /// Key equals the property stem "CredentialBitwarden".
        /// </summary>
        public static Image CredentialBitwardenLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialBitwarden"); }
        }

        public static Image CredentialBitwardenSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialBitwarden"); }
        }

        /// <summary>
        /// Key equals the property stem "CredentialKaspersky".
        /// </summary>
        public static Image CredentialKasperskyLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialKaspersky"); }
        }

        public static Image CredentialKasperskySmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialKaspersky"); }
        }

        /// <summary>
        /// Large half of the "CredentialKeeper" pair. Its Small half comes after the
        /// CredentialAzureKeyVault pair.
        /// </summary>
        public static Image CredentialKeeperLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialKeeper"); }
        }

        /// <summary>
        /// This pair sits between the two CredentialKeeper getters, and its own key is unrelated to
        /// theirs.
        /// </summary>
        public static Image CredentialAzureKeyVaultLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialAzureKeyVault"); }
        }

        public static Image CredentialAzureKeyVaultSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialAzureKeyVault"); }
        }

        /// <summary>
        /// Completes the "CredentialKeeper" pair begun at CredentialKeeperLarge.
        /// </summary>
        public static Image CredentialKeeperSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialKeeper"); }
        }

        /// <summary>
        /// Key equals the property stem "CredentialBoxNet".
        /// </summary>
        public static Image CredentialBoxNetLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialBoxNet"); }
        }

        public static Image CredentialBoxNetSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialBoxNet"); }
        }

        /// <summary>
        /// Passes "CredentialCentrify" to GetLargeImage. No Small getter in this part passes that
        /// key.
        /// </summary>
        public static Image CredentialCentrifyLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialCentrify"); }
        }

        /// <summary>
        /// Key equals the property stem "CredentialConnectionString".
        /// </summary>
        public static Image CredentialConnectionStringLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialConnectionString"); }
        }

        public static Image CredentialConnectionStringSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialConnectionString"); }
        }

        /// <summary>
        /// The Custom property passes the longer key "CredentialCustomCredential", which repeats
        /// the word Credential.
        /// </summary>
        public static Image CredentialCustomLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialCustomCredential"); }
        }

        /// <summary>
        /// Same "CredentialCustomCredential" key as the Large getter.
        /// </summary>
        public static Image CredentialCustomSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialCustomCredential"); }
        }

        /// <summary>
        /// "CredentialCyberArkAim" is separate from the plain "CredentialCyberArk" key in the next
        /// pair.
        /// </summary>
        public static Image CredentialCyberArkAimLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialCyberArkAim"); }
        }

        public static Image CredentialCyberArkAimSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialCyberArkAim"); }
        }

        /// <summary>
        /// Plain "CredentialCyberArk" key, separate from the Aim variant above.
        /// </summary>
        public static Image CredentialCyberArkLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialCyberArk"); }
        }

        public static Image CredentialCyberArkSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialCyberArk"); }
        }

        /// <summary>
        /// Key equals the property stem "CredentialDashlane".
        /// </summary>
        public static Image CredentialDashlaneLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialDashlane"); }
        }

        public static Image CredentialDashlaneSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialDashlane"); }
        }

        /// <summary>
        /// The Default property passes the plural "CredentialCredentials", not a Default-based key,
        /// matching the way ContactDefault maps to "ContactContact".
        /// </summary>
        public static Image CredentialDefaultLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialCredentials"); }
        }

        /// <summary>
        /// Same "CredentialCredentials" key as CredentialDefaultLarge.
        /// </summary>
        public static Image CredentialDefaultSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialCredentials"); }
        }

        /// <summary>
        /// Key equals the property stem "CredentialDPS", all capitals.
        /// </summary>
        public static Image CredentialDPSLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialDPS"); }
        }

        public static Image CredentialDPSSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialDPS"); }
        }

        /// <summary>
        /// Separate from the "SessionFirefox" key used by SessionFirefoxSmall.
        /// </summary>
        public static Image CredentialFirefoxLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialFirefox"); }
        }

        public static Image CredentialFirefoxSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialFirefox"); }
        }

        /// <summary>
        /// "CredentialGoogleChrome" is separate from "SessionGoogleChrome".
        /// </summary>
        public static Image CredentialGoogleChromeLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialGoogleChrome"); }
        }

        public static Image CredentialGoogleChromeSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialGoogleChrome"); }
        }

        /// <summary>
        /// "CredentialGoogleCloud" is separate from "SessionGoogleCloud".
        /// </summary>
        public static Image CredentialGoogleCloudLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialGoogleCloud"); }
        }

        public static Image CredentialGoogleCloudSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialGoogleCloud"); }
        }

        /// <summary>
        /// "CredentialGoogleDrive" is separate from "SessionGoogleDrive".
        /// </summary>
        public static Image CredentialGoogleDriveLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialGoogleDrive"); }
        }

        public static Image CredentialGoogleDriveSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialGoogleDrive"); }
        }

        /// <summary>
        /// "CredentialHub" is separate from "CredentialHubPersonal" in the next property.
        /// </summary>
        public static Image CredentialHubLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialHub"); }
        }

        public static Image CredentialHubSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialHub"); }
        }

        /// <summary>
        /// Passes "CredentialHubPersonal" to GetLargeImage. It does not share the plain
        /// "CredentialHub" key.
        /// </summary>
        public static Image CredentialHubPersonalLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialHubPersonal"); }
        }

        /// <summary>
        /// Key equals the property stem "CredentialKeepass", with a lowercase p in both.
        /// </summary>
        public static Image CredentialKeepassLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialKeepass"); }
        }

        public static Image CredentialKeepassSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialKeepass"); }
        }

        /// <summary>
        /// Key equals the property stem "CredentialLastPass".
        /// </summary>
        public static Image CredentialLastPassLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialLastPass"); }
        }

        public static Image CredentialLastPassSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialLastPass"); }
        }

        /// <summary>
        /// Key equals the property stem "CredentialMatesoPasswordSafe".
        /// </summary>
        public static Image CredentialMatesoPasswordSafeLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialMatesoPasswordSafe"); }
        }

        public static Image CredentialMatesoPasswordSafeSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialMatesoPasswordSafe"); }
        }

        /// <summary>
        /// "CredentialOneDrive" is separate from "SessionOneDrive". Only GetLargeImage is called
        /// with it here.
        /// </summary>
        public static Image CredentialOneDriveLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialOneDrive"); }
        }

        /// <summary>
        /// Key equals the property stem "CredentialOnePassword". Both sizes pass it unchanged.
        /// </summary>
        public static Image CredentialOnePasswordLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialOnePassword"); }
        }

        public static Image CredentialOnePasswordSmall
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetSmallImage("CredentialOnePassword"); }
        }

        /// <summary>
        /// Last property in this part. It passes "CredentialPasswordDepot" to GetLargeImage in the
        /// same way as every other getter.
        /// </summary>
        public static Image CredentialPasswordDepotLarge
        {
            get { return Daldevel.RemoteDesktopManager.Managers.ImageResources.GetLargeImage("CredentialPasswordDepot"); }
        }
    }
}
