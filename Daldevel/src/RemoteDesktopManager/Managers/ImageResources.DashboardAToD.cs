/*
 * Exposes dashboard icons as static read-only properties, each of which returns the Image given by
 * GetSmallImage, GetMediumImage or GetLargeImage for one string key. No property stores its result
 * in a field, so every read makes a fresh call, and whether an image is reused depends on those
 * helpers. Most keys are the property name with its final size word removed, so the Large and
 * Small properties of one icon share a key. A handful of properties pass another icon's key
 * instead and so show that icon. The partial class spreads its members over several files, and in
 * this part they are listed alphabetically by property name, ignoring case.
 */
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers
{


    public static partial class ImageResources
    {
        /// <summary>
        /// The key is the property name with the trailing size word cut off:
        /// DashboardArrangeCascadeSmall becomes "DashboardArrangeCascade", which is passed to
        /// GetSmallImage. This icon is exposed here only at small size, so a caller wanting a large
        /// cascade picture has no property for it in this part.
        /// </summary>
        public static Image DashboardArrangeCascadeSmall { get { return GetSmallImage("DashboardArrangeCascade"); } }
        /// <summary>
        /// Large and Small entries for one icon are two separate getters that repeat the same key
        /// string. Editing the key in one and not the other makes the two sizes show different
        /// pictures, so change both lines together.
        /// </summary>
        public static Image DashboardArrangeIconsLarge { get { return GetLargeImage("DashboardArrangeIcons"); } }
        public static Image DashboardArrangeIconsSmall { get { return GetSmallImage("DashboardArrangeIcons"); } }
        public static Image DashboardArrangeTileHorizontalLarge { get { return GetLargeImage("DashboardArrangeTileHorizontal"); } }
        public static Image DashboardArrangeTileHorizontalSmall { get { return GetSmallImage("DashboardArrangeTileHorizontal"); } }
        public static Image DashboardArrangeTileVerticalLarge { get { return GetLargeImage("DashboardArrangeTileVertical"); } }
        public static Image DashboardArrangeTileVerticalSmall { get { return GetSmallImage("DashboardArrangeTileVertical"); } }
        /// <summary>
        /// Arrow back is one of six icons here with a Medium getter as well as Large and Small:
        /// ArrowBack, ArrowLeftMedium, ArrowRightMedium, CopyPassword, Credentials and Cross. All
        /// three sizes use the same key and differ only in which helper receives it.
        /// </summary>
        public static Image DashboardArrowBackLarge { get { return GetLargeImage("DashboardArrowBack"); } }
        public static Image DashboardArrowBackMedium { get { return GetMediumImage("DashboardArrowBack"); } }
        public static Image DashboardArrowBackSmall { get { return GetSmallImage("DashboardArrowBack"); } }
        /// <summary>
        /// Only the final word of the property name is a size. Here "Medium" belongs to the key, so
        /// DashboardArrowDownMediumLarge passes "DashboardArrowDownMedium" to GetLargeImage. Down
        /// and up arrows have no Medium-size getter, unlike the left and right arrows below.
        /// </summary>
        public static Image DashboardArrowDownMediumLarge { get { return GetLargeImage("DashboardArrowDownMedium"); } }
        public static Image DashboardArrowDownMediumSmall { get { return GetSmallImage("DashboardArrowDownMedium"); } }
        public static Image DashboardArrowLeftMediumLarge { get { return GetLargeImage("DashboardArrowLeftMedium"); } }
        /// <summary>
        /// The doubled word splits in two: the first Medium belongs to the key
        /// "DashboardArrowLeftMedium" and the second selects GetMediumImage. Deriving the key by
        /// removing every "Medium" would give "DashboardArrowLeft", which is a different string.
        /// </summary>
        public static Image DashboardArrowLeftMediumMedium { get { return GetMediumImage("DashboardArrowLeftMedium"); } }
        public static Image DashboardArrowLeftMediumSmall { get { return GetSmallImage("DashboardArrowLeftMedium"); } }
        public static Image DashboardArrowRightMediumLarge { get { return GetLargeImage("DashboardArrowRightMedium"); } }
        public static Image DashboardArrowRightMediumMedium { get { return GetMediumImage("DashboardArrowRightMedium"); } }
        public static Image DashboardArrowRightMediumSmall { get { return GetSmallImage("DashboardArrowRightMedium"); } }
        public static Image DashboardArrowUpMediumLarge { get { return GetLargeImage("DashboardArrowUpMedium"); } }
        public static Image DashboardArrowUpMediumSmall { get { return GetSmallImage("DashboardArrowUpMedium"); } }
        public static Image DashboardAttachmentLarge { get { return GetLargeImage("DashboardAttachment"); } }
        public static Image DashboardAttachmentSmall { get { return GetSmallImage("DashboardAttachment"); } }
        /// <summary>
        /// Autofill is exposed only at large size. The same is true here of AzureKeyVault,
        /// Centrify, Color, Confluence and DataSourceExport, so small-image callers have no
        /// property for these icons in this part.
        /// </summary>
        public static Image DashboardAutofillLarge { get { return GetLargeImage("DashboardAutofill"); } }
        public static Image DashboardAzureConsoleLarge { get { return GetLargeImage("DashboardAzureConsole"); } }
        public static Image DashboardAzureConsoleSmall { get { return GetSmallImage("DashboardAzureConsole"); } }
        public static Image DashboardAzureKeyVaultLarge { get { return GetLargeImage("DashboardAzureKeyVault"); } }
        /// <summary>
        /// Because the list is sorted by the whole property name, DashboardAzureLarge comes after
        /// DashboardAzureKeyVaultLarge, and its Small twin sits three entries later, after the MFA
        /// pair. A new Azure-prefixed icon belongs by that same ordering, not beside the plain
        /// Azure pair.
        /// </summary>
        public static Image DashboardAzureLarge { get { return GetLargeImage("DashboardAzure"); } }
        public static Image DashboardAzureMFALarge { get { return GetLargeImage("DashboardAzureMFA"); } }
        public static Image DashboardAzureMFASmall { get { return GetSmallImage("DashboardAzureMFA"); } }
        public static Image DashboardAzureSmall { get { return GetSmallImage("DashboardAzure"); } }
        public static Image DashboardAzureTableStorageLarge { get { return GetLargeImage("DashboardAzureTableStorage"); } }
        public static Image DashboardAzureTableStorageSmall { get { return GetSmallImage("DashboardAzureTableStorage"); } }
        public static Image DashboardBackgroundServicesLarge { get { return GetLargeImage("DashboardBackgroundServices"); } }
        public static Image DashboardBackgroundServicesSmall { get { return GetSmallImage("DashboardBackgroundServices"); } }
        public static Image DashboardBackupLarge { get { return GetLargeImage("DashboardBackup"); } }
        public static Image DashboardBackupOffLarge { get { return GetLargeImage("DashboardBackupOff"); } }
        public static Image DashboardBackupOffSmall { get { return GetSmallImage("DashboardBackupOff"); } }
        public static Image DashboardBackupSmall { get { return GetSmallImage("DashboardBackup"); } }
        public static Image DashboardBackwardLarge { get { return GetLargeImage("DashboardBackward"); } }
        public static Image DashboardBackwardSmall { get { return GetSmallImage("DashboardBackward"); } }
        /// <summary>
        /// This getter does not pass a BeyondTrust-specific key. It passes "DashboardCheckIn", the
        /// key that DashboardCheckInLarge and DashboardCheckInSmall use, so all four properties
        /// show the same picture at their size. Changing the image stored under that key changes
        /// the check-in request icon too.
        /// </summary>
        public static Image DashboardBeyondTrustPasswordSafeConsoleCheckInRequestLarge { get { return GetLargeImage("DashboardCheckIn"); } }
        public static Image DashboardBeyondTrustPasswordSafeConsoleCheckInRequestSmall { get { return GetSmallImage("DashboardCheckIn"); } }
        /// <summary>
        /// Unlike the check-in request entries above, the open-directly and open-through-proxy
        /// icons use keys built from their own property names, so each has its own picture.
        /// </summary>
        public static Image DashboardBeyondTrustPasswordSafeConsoleOpenDirectlyLarge { get { return GetLargeImage("DashboardBeyondTrustPasswordSafeConsoleOpenDirectly"); } }
        public static Image DashboardBeyondTrustPasswordSafeConsoleOpenDirectlySmall { get { return GetSmallImage("DashboardBeyondTrustPasswordSafeConsoleOpenDirectly"); } }
        public static Image DashboardBeyondTrustPasswordSafeConsoleOpenThroughProxyLarge { get { return GetLargeImage("DashboardBeyondTrustPasswordSafeConsoleOpenThroughProxy"); } }
        public static Image DashboardBeyondTrustPasswordSafeConsoleOpenThroughProxySmall { get { return GetSmallImage("DashboardBeyondTrustPasswordSafeConsoleOpenThroughProxy"); } }
        public static Image DashboardBitwardenLarge { get { return GetLargeImage("DashboardBitwarden"); } }
        public static Image DashboardBitwardenSmall { get { return GetSmallImage("DashboardBitwarden"); } }
        public static Image DashboardBlogLarge { get { return GetLargeImage("DashboardBlog"); } }
        public static Image DashboardBlogSmall { get { return GetSmallImage("DashboardBlog"); } }
        public static Image DashboardBookmarkAddLarge { get { return GetLargeImage("DashboardBookmarkAdd"); } }
        public static Image DashboardBookmarkAddSmall { get { return GetSmallImage("DashboardBookmarkAdd"); } }
        public static Image DashboardBookmarkLarge { get { return GetLargeImage("DashboardBookmark"); } }
        public static Image DashboardBookmarkSmall { get { return GetSmallImage("DashboardBookmark"); } }
        public static Image DashboardBoxNetLarge { get { return GetLargeImage("DashboardBoxNet"); } }
        public static Image DashboardBoxNetSmall { get { return GetSmallImage("DashboardBoxNet"); } }
        public static Image DashboardBroadcastCommandLarge { get { return GetLargeImage("DashboardBroadcastCommand"); } }
        public static Image DashboardBroadcastCommandSmall { get { return GetSmallImage("DashboardBroadcastCommand"); } }
        public static Image DashboardCancelLarge { get { return GetLargeImage("DashboardCancel"); } }
        public static Image DashboardCancelSmall { get { return GetSmallImage("DashboardCancel"); } }
        public static Image DashboardCategoryLarge { get { return GetLargeImage("DashboardCategory"); } }
        public static Image DashboardCategorySmall { get { return GetSmallImage("DashboardCategory"); } }
        public static Image DashboardCentrifyLarge { get { return GetLargeImage("DashboardCentrify"); } }
        public static Image DashboardCertificateLarge { get { return GetLargeImage("DashboardCertificate"); } }
        public static Image DashboardCertificateSmall { get { return GetSmallImage("DashboardCertificate"); } }
        public static Image DashboardChangeHistoryLarge { get { return GetLargeImage("DashboardChangeHistory"); } }
        public static Image DashboardChangeHistorySmall { get { return GetSmallImage("DashboardChangeHistory"); } }
        /// <summary>
        /// The change monitor properties pass "DashboardSession" instead of a key derived from
        /// their own names. They therefore show the same image as any other getter that passes
        /// "DashboardSession", and a rename of either property leaves the key unchanged.
        /// </summary>
        public static Image DashboardChangeMonitorLarge { get { return GetLargeImage("DashboardSession"); } }
        public static Image DashboardChangeMonitorSmall { get { return GetSmallImage("DashboardSession"); } }
        public static Image DashboardChangePasswordLarge { get { return GetLargeImage("DashboardChangePassword"); } }
        public static Image DashboardChangePasswordSmall { get { return GetSmallImage("DashboardChangePassword"); } }
        public static Image DashboardCharmsLarge { get { return GetLargeImage("DashboardCharms"); } }
        public static Image DashboardCharmsSmall { get { return GetSmallImage("DashboardCharms"); } }
        /// <summary>
        /// The key "DashboardCheckIn" is shared with the BeyondTrust check-in request pair further
        /// up. Renaming or removing this key string here does not affect those getters, because
        /// each getter holds its own copy of the literal.
        /// </summary>
        public static Image DashboardCheckInLarge { get { return GetLargeImage("DashboardCheckIn"); } }
        public static Image DashboardCheckInSmall { get { return GetSmallImage("DashboardCheckIn"); } }
        public static Image DashboardCheckIsOnlineLarge { get { return GetLargeImage("DashboardCheckIsOnline"); } }
        public static Image DashboardCheckIsOnlineSmall { get { return GetSmallImage("DashboardCheckIsOnline"); } }
        public static Image DashboardCheckOutLarge { get { return GetLargeImage("DashboardCheckOut"); } }
        public static Image DashboardCheckOutSmall { get { return GetSmallImage("DashboardCheckOut"); } }
        public static Image DashboardCheckVersionLarge { get { return GetLargeImage("DashboardCheckVersion"); } }
        public static Image DashboardCheckVersionSmall { get { return GetSmallImage("DashboardCheckVersion"); } }
        public static Image DashboardChocolateyLarge { get { return GetLargeImage("DashboardChocolatey"); } }
        public static Image DashboardChocolateySmall { get { return GetSmallImage("DashboardChocolatey"); } }
        public static Image DashboardCleanUpDeleteHistoryLarge { get { return GetLargeImage("DashboardCleanUpDeleteHistory"); } }
        public static Image DashboardCleanUpDeleteHistorySmall { get { return GetSmallImage("DashboardCleanUpDeleteHistory"); } }
        public static Image DashboardCleanUpEntryHistoryLarge { get { return GetLargeImage("DashboardCleanUpEntryHistory"); } }
        public static Image DashboardCleanUpEntryHistorySmall { get { return GetSmallImage("DashboardCleanUpEntryHistory"); } }
        public static Image DashboardCleanUpLogsLarge { get { return GetLargeImage("DashboardCleanUpLogs"); } }
        public static Image DashboardCleanUpLogsSmall { get { return GetSmallImage("DashboardCleanUpLogs"); } }
        public static Image DashboardClipboardLarge { get { return GetLargeImage("DashboardClipboard"); } }
        public static Image DashboardClipboardSmall { get { return GetSmallImage("DashboardClipboard"); } }
        public static Image DashboardCloseAllExceptLarge { get { return GetLargeImage("DashboardCloseAllExcept"); } }
        public static Image DashboardCloseAllExceptSmall { get { return GetSmallImage("DashboardCloseAllExcept"); } }
        public static Image DashboardCloseAllLarge { get { return GetLargeImage("DashboardCloseAll"); } }
        public static Image DashboardCloseAllSmall { get { return GetSmallImage("DashboardCloseAll"); } }
        public static Image DashboardCloseLarge { get { return GetLargeImage("DashboardClose"); } }
        public static Image DashboardCloseSmall { get { return GetSmallImage("DashboardClose"); } }
        public static Image DashboardCloudCreateAccountLarge { get { return GetLargeImage("DashboardCloudCreateAccount"); } }
        public static Image DashboardCloudCreateAccountSmall { get { return GetSmallImage("DashboardCloudCreateAccount"); } }
        public static Image DashboardCloudEditAccountLarge { get { return GetLargeImage("DashboardCloudEditAccount"); } }
        public static Image DashboardCloudEditAccountSmall { get { return GetSmallImage("DashboardCloudEditAccount"); } }
        public static Image DashboardCloudLarge { get { return GetLargeImage("DashboardCloud"); } }
        public static Image DashboardCloudSmall { get { return GetSmallImage("DashboardCloud"); } }
        public static Image DashboardCollapseAllLarge { get { return GetLargeImage("DashboardCollapseAll"); } }
        public static Image DashboardCollapseAllSmall { get { return GetSmallImage("DashboardCollapseAll"); } }
        public static Image DashboardColorLarge { get { return GetLargeImage("DashboardColor"); } }
        public static Image DashboardCommandLineLarge { get { return GetLargeImage("DashboardCommandLine"); } }
        public static Image DashboardCommandLineSmall { get { return GetSmallImage("DashboardCommandLine"); } }
        public static Image DashboardCompareLarge { get { return GetLargeImage("DashboardCompare"); } }
        public static Image DashboardCompareSmall { get { return GetSmallImage("DashboardCompare"); } }
        public static Image DashboardComputerManagementLarge { get { return GetLargeImage("DashboardComputerManagement"); } }
        public static Image DashboardComputerManagementSmall { get { return GetSmallImage("DashboardComputerManagement"); } }
        public static Image DashboardConfluenceLarge { get { return GetLargeImage("DashboardConfluence"); } }
        public static Image DashboardConnectConsoleLarge { get { return GetLargeImage("DashboardConnectConsole"); } }
        public static Image DashboardConnectConsoleSmall { get { return GetSmallImage("DashboardConnectConsole"); } }
        /// <summary>
        /// Connect-with-credentials passes "DashboardCredentials", the key also used by
        /// DashboardCredentialsLarge, Medium and Small below. The connect variant therefore looks
        /// the same as the plain credentials icon at each size.
        /// </summary>
        public static Image DashboardConnectCredentialsLarge { get { return GetLargeImage("DashboardCredentials"); } }
        public static Image DashboardConnectCredentialsSmall { get { return GetSmallImage("DashboardCredentials"); } }
        public static Image DashboardConnectCustomLarge { get { return GetLargeImage("DashboardConnectCustom"); } }
        public static Image DashboardConnectCustomSmall { get { return GetSmallImage("DashboardConnectCustom"); } }
        public static Image DashboardConnectEmbeddedLarge { get { return GetLargeImage("DashboardConnectEmbedded"); } }
        public static Image DashboardConnectEmbeddedSmall { get { return GetSmallImage("DashboardConnectEmbedded"); } }
        public static Image DashboardConnectExternalLarge { get { return GetLargeImage("DashboardConnectExternal"); } }
        public static Image DashboardConnectExternalSmall { get { return GetSmallImage("DashboardConnectExternal"); } }
        public static Image DashboardConnectFullscreenLarge { get { return GetLargeImage("DashboardConnectFullscreen"); } }
        public static Image DashboardConnectFullscreenSmall { get { return GetSmallImage("DashboardConnectFullscreen"); } }
        public static Image DashboardConnectJumpLarge { get { return GetLargeImage("DashboardConnectJump"); } }
        public static Image DashboardConnectJumpSmall { get { return GetSmallImage("DashboardConnectJump"); } }
        /// <summary>
        /// DashboardConnectLarge and DashboardConnectSmall are the same icon at two sizes, but the
        /// ordering places ConnectPromptCredentials and ConnectShare between them, because
        /// "ConnectL" &lt; "ConnectP" &lt; "ConnectSh" &lt; "ConnectSm". Keep that ordering when
        /// inserting new Connect entries.
        /// </summary>
        public static Image DashboardConnectLarge { get { return GetLargeImage("DashboardConnect"); } }
        public static Image DashboardConnectPromptCredentialsLarge { get { return GetLargeImage("DashboardConnectPromptCredentials"); } }
        public static Image DashboardConnectPromptCredentialsSmall { get { return GetSmallImage("DashboardConnectPromptCredentials"); } }
        /// <summary>
        /// Connect-share passes "DashboardShare", not "DashboardConnectShare", so its picture is
        /// whatever is stored under the share key.
        /// </summary>
        public static Image DashboardConnectShareLarge { get { return GetLargeImage("DashboardShare"); } }
        public static Image DashboardConnectShareSmall { get { return GetSmallImage("DashboardShare"); } }
        public static Image DashboardConnectSmall { get { return GetSmallImage("DashboardConnect"); } }
        public static Image DashboardConnectTemplateLarge { get { return GetLargeImage("DashboardConnectTemplate"); } }
        public static Image DashboardConnectTemplateSmall { get { return GetSmallImage("DashboardConnectTemplate"); } }
        public static Image DashboardConsoleLarge { get { return GetLargeImage("DashboardConsole"); } }
        public static Image DashboardConsoleNoCredentialLarge { get { return GetLargeImage("DashboardConsoleNoCredential"); } }
        public static Image DashboardConsoleNoCredentialSmall { get { return GetSmallImage("DashboardConsoleNoCredential"); } }
        public static Image DashboardConsoleSmall { get { return GetSmallImage("DashboardConsole"); } }
        public static Image DashboardContactLarge { get { return GetLargeImage("DashboardContact"); } }
        public static Image DashboardContactSmall { get { return GetSmallImage("DashboardContact"); } }
        public static Image DashboardControlAltDeleteLarge { get { return GetLargeImage("DashboardControlAltDelete"); } }
        public static Image DashboardControlAltDeleteSmall { get { return GetSmallImage("DashboardControlAltDelete"); } }
        public static Image DashboardControlEscapeLarge { get { return GetLargeImage("DashboardControlEscape"); } }
        public static Image DashboardControlEscapeSmall { get { return GetSmallImage("DashboardControlEscape"); } }
        public static Image DashboardControlUpLarge { get { return GetLargeImage("DashboardControlUp"); } }
        public static Image DashboardControlUpSmall { get { return GetSmallImage("DashboardControlUp"); } }
        public static Image DashboardConvertCredentialsLarge { get { return GetLargeImage("DashboardConvertCredentials"); } }
        public static Image DashboardConvertCredentialsSmall { get { return GetSmallImage("DashboardConvertCredentials"); } }
        public static Image DashboardConvertDataEntryLarge { get { return GetLargeImage("DashboardConvertDataEntry"); } }
        public static Image DashboardConvertDataEntrySmall { get { return GetSmallImage("DashboardConvertDataEntry"); } }
        public static Image DashboardConvertWebLarge { get { return GetLargeImage("DashboardConvertWeb"); } }
        public static Image DashboardConvertWebSmall { get { return GetSmallImage("DashboardConvertWeb"); } }
        public static Image DashboardCopyConnectionStringLarge { get { return GetLargeImage("DashboardCopyConnectionString"); } }
        public static Image DashboardCopyConnectionStringSmall { get { return GetSmallImage("DashboardCopyConnectionString"); } }
        public static Image DashboardCopyDomainLarge { get { return GetLargeImage("DashboardCopyDomain"); } }
        public static Image DashboardCopyDomainSmall { get { return GetSmallImage("DashboardCopyDomain"); } }
        public static Image DashboardCopyHostLarge { get { return GetLargeImage("DashboardCopyHost"); } }
        public static Image DashboardCopyHostSmall { get { return GetSmallImage("DashboardCopyHost"); } }
        /// <summary>
        /// The plain copy icon is split in the same way as connect. DashboardCopyLarge comes before
        /// CopyName and CopyPassword, and DashboardCopySmall comes after CopySerial, because
        /// "CopyL" and "CopySm" sort around the other Copy names.
        /// </summary>
        public static Image DashboardCopyLarge { get { return GetLargeImage("DashboardCopy"); } }
        public static Image DashboardCopyNameLarge { get { return GetLargeImage("DashboardCopyName"); } }
        public static Image DashboardCopyNameSmall { get { return GetSmallImage("DashboardCopyName"); } }
        public static Image DashboardCopyPasswordLarge { get { return GetLargeImage("DashboardCopyPassword"); } }
        /// <summary>
        /// Copy password is the only Copy icon here with a Medium getter. The other Copy entries
        /// offer only Large and Small.
        /// </summary>
        public static Image DashboardCopyPasswordMedium { get { return GetMediumImage("DashboardCopyPassword"); } }
        public static Image DashboardCopyPasswordSmall { get { return GetSmallImage("DashboardCopyPassword"); } }
        public static Image DashboardCopySerialLarge { get { return GetLargeImage("DashboardCopySerial"); } }
        public static Image DashboardCopySerialSmall { get { return GetSmallImage("DashboardCopySerial"); } }
        public static Image DashboardCopySmall { get { return GetSmallImage("DashboardCopy"); } }
        public static Image DashboardCopyUrlLarge { get { return GetLargeImage("DashboardCopyUrl"); } }
        public static Image DashboardCopyUrlSmall { get { return GetSmallImage("DashboardCopyUrl"); } }
        public static Image DashboardCopyUserNameLarge { get { return GetLargeImage("DashboardCopyUserName"); } }
        /// <summary>
        /// The combined user name and password icon has its own key. It does not reuse
        /// "DashboardCopyUserName" or "DashboardCopyPassword". Its two entries sit between the
        /// CopyUserName pair, because "UserNameL" &lt; "UserNameP" &lt; "UserNameS".
        /// </summary>
        public static Image DashboardCopyUserNamePasswordLarge { get { return GetLargeImage("DashboardCopyUserNamePassword"); } }
        public static Image DashboardCopyUserNamePasswordSmall { get { return GetSmallImage("DashboardCopyUserNamePassword"); } }
        public static Image DashboardCopyUserNameSmall { get { return GetSmallImage("DashboardCopyUserName"); } }
        /// <summary>
        /// Create-new-share passes "DashboardNewDocument", so it shows the new-document picture. It
        /// does not use the "DashboardShare" key used by the connect-share entries.
        /// </summary>
        public static Image DashboardCreateNewShareLarge { get { return GetLargeImage("DashboardNewDocument"); } }
        public static Image DashboardCreateNewShareSmall { get { return GetSmallImage("DashboardNewDocument"); } }
        /// <summary>
        /// The property is spelt PlayList but the key is "DashboardCreatePlaylist" with a lowercase
        /// l. Whether the helpers match keys regardless of case is up to them, so keep the key
        /// exactly as written rather than building it from the property name.
        /// </summary>
        public static Image DashboardCreatePlayListLarge { get { return GetLargeImage("DashboardCreatePlaylist"); } }
        public static Image DashboardCreatePlayListSmall { get { return GetSmallImage("DashboardCreatePlaylist"); } }
        /// <summary>
        /// The credentials key is read by five getters in this part: these three and the two
        /// connect-credentials entries. A change to what "DashboardCredentials" resolves to
        /// therefore shows up in both places at every size.
        /// </summary>
        public static Image DashboardCredentialsLarge { get { return GetLargeImage("DashboardCredentials"); } }
        public static Image DashboardCredentialsMedium { get { return GetMediumImage("DashboardCredentials"); } }
        public static Image DashboardCredentialsSmall { get { return GetSmallImage("DashboardCredentials"); } }
        /// <summary>
        /// Cross has all three sizes, like arrow back. Its Large, Medium and Small getters differ
        /// only in the helper called.
        /// </summary>
        public static Image DashboardCrossLarge { get { return GetLargeImage("DashboardCross"); } }
        public static Image DashboardCrossMedium { get { return GetMediumImage("DashboardCross"); } }
        public static Image DashboardCrossSmall { get { return GetSmallImage("DashboardCross"); } }
        public static Image DashboardCutLarge { get { return GetLargeImage("DashboardCut"); } }
        public static Image DashboardCutSmall { get { return GetSmallImage("DashboardCut"); } }
        public static Image DashboardCyberArkAimLarge { get { return GetLargeImage("DashboardCyberArkAim"); } }
        public static Image DashboardCyberArkAimSmall { get { return GetSmallImage("DashboardCyberArkAim"); } }
        public static Image DashboardCyberArkLarge { get { return GetLargeImage("DashboardCyberArk"); } }
        /// <summary>
        /// CyberArkPSM sits between DashboardCyberArkLarge and DashboardCyberArkSmall because
        /// "CyberArkL" &lt; "CyberArkP" &lt; "CyberArkS". The AIM pair comes first for the same
        /// reason.
        /// </summary>
        public static Image DashboardCyberArkPSMLarge { get { return GetLargeImage("DashboardCyberArkPSM"); } }
        public static Image DashboardCyberArkPSMSmall { get { return GetSmallImage("DashboardCyberArkPSM"); } }
        public static Image DashboardCyberArkSmall { get { return GetSmallImage("DashboardCyberArk"); } }
        /// <summary>
        /// Every key starts with "Dashboard", and this icon's own name is also Dashboard, which
        /// gives the doubled key "DashboardDashboard".
        /// </summary>
        public static Image DashboardDashboardLarge { get { return GetLargeImage("DashboardDashboard"); } }
        public static Image DashboardDashboardSmall { get { return GetSmallImage("DashboardDashboard"); } }
        public static Image DashboardDashlaneLarge { get { return GetLargeImage("DashboardDashlane"); } }
        public static Image DashboardDashlaneSmall { get { return GetSmallImage("DashboardDashlane"); } }
        public static Image DashboardDatabaseLarge { get { return GetLargeImage("DashboardDatabase"); } }
        public static Image DashboardDatabaseSmall { get { return GetSmallImage("DashboardDatabase"); } }
        /// <summary>
        /// Data entry passes "DashboardAccount", so it shows the account picture. It is placed
        /// after Database because the ordering ignores case: "database" &lt; "dataentry". A
        /// case-sensitive sort would put it first.
        /// </summary>
        public static Image DashboardDataEntryLarge { get { return GetLargeImage("DashboardAccount"); } }
        public static Image DashboardDataEntrySmall { get { return GetSmallImage("DashboardAccount"); } }
        /// <summary>
        /// The last entry in this part is exposed only at large size. The helpers used here take
        /// only the key, so adding a Small twin means adding one more getter that calls
        /// GetSmallImage with "DashboardDataSourceExport".
        /// </summary>
        public static Image DashboardDataSourceExportLarge { get { return GetLargeImage("DashboardDataSourceExport"); } }
    }
}
