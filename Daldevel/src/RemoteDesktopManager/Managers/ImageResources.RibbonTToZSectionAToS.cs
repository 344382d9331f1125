/*
 * Exposes ribbon and section icons as read-only static properties. Each property passes a fixed
 * key to a size-specific helper of the partial class: GetLargeImage, GetSmallImage or
 * GetMediumImage. A few section icons instead pass an SvgNames member to SectionLarge. No property
 * keeps state or stores a result here, so every read calls its helper again and those helpers
 * decide any reuse or disposal of the returned Image. Several properties pass another icon's key,
 * so two differently named properties can return the same picture.
 */
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers;

public static partial class ImageResources
{
    /// <summary>
    /// RibbonTVPlayLarge and RibbonTVPlaySmall pass the identical key "RibbonTVPlay"; only the
    /// helper called picks the size, so changing the key means editing both lines together.
    /// </summary>
    public static Image RibbonTVPlayLarge { get { return GetLargeImage("RibbonTVPlay"); } }

    public static Image RibbonTVPlaySmall { get { return GetSmallImage("RibbonTVPlay"); } }

    /// <summary>
    /// Only a small getter for "RibbonTV" is declared among these properties, so there is no large
    /// TV icon to read here.
    /// </summary>
    public static Image RibbonTVSmall { get { return GetSmallImage("RibbonTV"); } }

    public static Image RibbonTVStopLarge { get { return GetLargeImage("RibbonTVStop"); } }

    public static Image RibbonTVStopSmall { get { return GetSmallImage("RibbonTVStop"); } }

    public static Image RibbonTwitterLarge { get { return GetLargeImage("RibbonTwitter"); } }

    public static Image RibbonTwitterSmall { get { return GetSmallImage("RibbonTwitter"); } }

    /// <summary>
    /// Large and small two-factor getters share "RibbonTwoFactor"; this pattern of one key per pair
    /// holds for most properties below unless a comment notes otherwise.
    /// </summary>
    public static Image RibbonTwoFactorLarge { get { return GetLargeImage("RibbonTwoFactor"); } }

    public static Image RibbonTwoFactorSmall { get { return GetSmallImage("RibbonTwoFactor"); } }

    public static Image RibbonUndockLarge { get { return GetLargeImage("RibbonUndock"); } }

    public static Image RibbonUndockSmall { get { return GetSmallImage("RibbonUndock"); } }

    public static Image RibbonUndoLarge { get { return GetLargeImage("RibbonUndo"); } }

    public static Image RibbonUndoSmall { get { return GetSmallImage("RibbonUndo"); } }

    /// <summary>
    /// The unflag-favorite pair passes "RibbonFavorites" rather than a key built from its own name,
    /// so it shows whatever picture that key resolves to; editing the string here affects only this
    /// pair.
    /// </summary>
    public static Image RibbonUnflagFavoriteLarge { get { return GetLargeImage("RibbonFavorites"); } }

    public static Image RibbonUnflagFavoriteSmall { get { return GetSmallImage("RibbonFavorites"); } }

    public static Image RibbonUnhideLarge { get { return GetLargeImage("RibbonUnhide"); } }

    public static Image RibbonUnhideSmall { get { return GetSmallImage("RibbonUnhide"); } }

    /// <summary>
    /// Uninstall-program reuses the "RibbonDelete" key for both sizes, so it returns the delete
    /// icon's resources rather than a dedicated image.
    /// </summary>
    public static Image RibbonUninstallProgramLarge { get { return GetLargeImage("RibbonDelete"); } }

    public static Image RibbonUninstallProgramSmall { get { return GetSmallImage("RibbonDelete"); } }

    public static Image RibbonUnlockLarge { get { return GetLargeImage("RibbonUnlock"); } }

    public static Image RibbonUnlockSmall { get { return GetSmallImage("RibbonUnlock"); } }

    /// <summary>
    /// "RibbonUnlockUser" is a separate key from "RibbonUnlock" above, so the two unlock pairs can
    /// show different pictures.
    /// </summary>
    public static Image RibbonUnlockUserLarge { get { return GetLargeImage("RibbonUnlockUser"); } }

    public static Image RibbonUnlockUserSmall { get { return GetSmallImage("RibbonUnlockUser"); } }

    public static Image RibbonUnpinLarge { get { return GetLargeImage("RibbonUnpin"); } }

    public static Image RibbonUnpinSmall { get { return GetSmallImage("RibbonUnpin"); } }

    public static Image RibbonUpArrowLarge { get { return GetLargeImage("RibbonUpArrow"); } }

    public static Image RibbonUpArrowSmall { get { return GetSmallImage("RibbonUpArrow"); } }

    public static Image RibbonUpdateDocumentLarge { get { return GetLargeImage("RibbonUpdateDocument"); } }

    public static Image RibbonUpdateDocumentSmall { get { return GetSmallImage("RibbonUpdateDocument"); } }

    public static Image RibbonUpdateLarge { get { return GetLargeImage("RibbonUpdate"); } }

    public static Image RibbonUpdateSmall { get { return GetSmallImage("RibbonUpdate"); } }

    public static Image RibbonUpgradeDatabaseLarge { get { return GetLargeImage("RibbonUpgradeDatabase"); } }

    public static Image RibbonUpgradeDatabaseSmall { get { return GetSmallImage("RibbonUpgradeDatabase"); } }

    public static Image RibbonUpgradeLarge { get { return GetLargeImage("RibbonUpgrade"); } }

    public static Image RibbonUpgradeSmall { get { return GetSmallImage("RibbonUpgrade"); } }

    /// <summary>
    /// RibbonUsersLarge passes the singular "RibbonUser"; its small partner further down passes the
    /// same key, so keeping the sizes consistent means editing both lines.
    /// </summary>
    public static Image RibbonUsersLarge { get { return GetLargeImage("RibbonUser"); } }

    public static Image RibbonUserSpecificLarge { get { return GetLargeImage("RibbonUserSpecific"); } }

    public static Image RibbonUserSpecificSmall { get { return GetSmallImage("RibbonUserSpecific"); } }

    /// <summary>
    /// Declared after the user-specific pair though it belongs with RibbonUsersLarge; position in
    /// the class has no effect, only the "RibbonUser" key does.
    /// </summary>
    public static Image RibbonUsersSmall { get { return GetSmallImage("RibbonUser"); } }

    public static Image RibbonVariableLarge { get { return GetLargeImage("RibbonVariable"); } }

    public static Image RibbonVariableSmall { get { return GetSmallImage("RibbonVariable"); } }

    public static Image RibbonVaultLarge { get { return GetLargeImage("RibbonVault"); } }

    public static Image RibbonVaultSmall { get { return GetSmallImage("RibbonVault"); } }

    /// <summary>
    /// "RibbonVaultGlobal" is its own key, distinct from "RibbonVault" above, with both a large and
    /// a small getter.
    /// </summary>
    public static Image RibbonVaultGlobalLarge { get { return GetLargeImage("RibbonVaultGlobal"); } }

    public static Image RibbonVaultGlobalSmall { get { return GetSmallImage("RibbonVaultGlobal"); } }

    /// <summary>
    /// First of three medium-size properties here; GetMediumImage takes the same style of key as
    /// the other helpers, and no large or small getter for "RibbonVideoCam" is declared in this
    /// part.
    /// </summary>
    public static Image RibbonVideoCamMedium {  get { return GetMediumImage("RibbonVideoCam"); } }

    public static Image RibbonViewApplicationLogLarge { get { return GetLargeImage("RibbonViewApplicationLog"); } }

    public static Image RibbonViewApplicationLogSmall { get { return GetSmallImage("RibbonViewApplicationLog"); } }

    public static Image RibbonViewAttachmentLarge { get { return GetLargeImage("RibbonViewAttachment"); } }

    public static Image RibbonViewAttachmentSmall { get { return GetSmallImage("RibbonViewAttachment"); } }

    public static Image RibbonViewDetailsIconLarge { get { return GetLargeImage("RibbonViewDetailsIcon"); } }

    public static Image RibbonViewDetailsIconSmall { get { return GetSmallImage("RibbonViewDetailsIcon"); } }

    public static Image RibbonViewGroupLarge { get { return GetLargeImage("RibbonViewGroup"); } }

    public static Image RibbonViewGroupSmall { get { return GetSmallImage("RibbonViewGroup"); } }

    /// <summary>
    /// "RibbonView" is requested at three sizes: large here, medium through RibbonViewMedium and
    /// small through RibbonViewSmall, each passing the same key to a different helper.
    /// </summary>
    public static Image RibbonViewLarge { get { return GetLargeImage("RibbonView"); } }

    public static Image RibbonViewLargeIconLarge { get { return GetLargeImage("RibbonViewLargeIcon"); } }

    public static Image RibbonViewLargeIconSmall { get { return GetSmallImage("RibbonViewLargeIcon"); } }

    public static Image RibbonViewListIconLarge { get { return GetLargeImage("RibbonViewListIcon"); } }

    public static Image RibbonViewListIconSmall { get { return GetSmallImage("RibbonViewListIcon"); } }

    public static Image RibbonViewMedium { get { return GetMediumImage("RibbonView"); } }

    /// <summary>
    /// The view-only-disable pair uses its own key "RibbonViewOnlyDisable", separate from the
    /// "RibbonViewOnly" pair that follows.
    /// </summary>
    public static Image RibbonViewOnlyDisableLarge { get { return GetLargeImage("RibbonViewOnlyDisable"); } }

    public static Image RibbonViewOnlyDisableSmall { get { return GetSmallImage("RibbonViewOnlyDisable"); } }

    public static Image RibbonViewOnlyLarge { get { return GetLargeImage("RibbonViewOnly"); } }

    public static Image RibbonViewOnlySmall { get { return GetSmallImage("RibbonViewOnly"); } }

    public static Image RibbonViewPasswordLarge { get { return GetLargeImage("RibbonViewPassword"); } }

    /// <summary>
    /// Together with RibbonView, "RibbonViewPassword" is one of the two keys here offered in large,
    /// medium and small.
    /// </summary>
    public static Image RibbonViewPasswordMedium { get { return GetMediumImage("RibbonViewPassword"); } }

    public static Image RibbonViewPasswordSmall { get { return GetSmallImage("RibbonViewPassword"); } }

    public static Image RibbonViewSmall { get { return GetSmallImage("RibbonView"); } }

    public static Image RibbonViewSmallIconLarge { get { return GetLargeImage("RibbonViewSmallIcon"); } }

    public static Image RibbonViewSmallIconSmall { get { return GetSmallImage("RibbonViewSmallIcon"); } }

    public static Image RibbonViewTileIconLarge { get { return GetLargeImage("RibbonViewTileIcon"); } }

    public static Image RibbonViewTileIconSmall { get { return GetSmallImage("RibbonViewTileIcon"); } }

    public static Image RibbonViewTreeIconLarge { get { return GetLargeImage("RibbonViewTreeIcon"); } }

    public static Image RibbonViewTreeIconSmall { get { return GetSmallImage("RibbonViewTreeIcon"); } }

    public static Image RibbonVMWareLarge { get { return GetLargeImage("RibbonVMWare"); } }

    public static Image RibbonVMWareSmall { get { return GetSmallImage("RibbonVMWare"); } }

    /// <summary>
    /// The VMRC console pair passes "RibbonVMWare", the same key as RibbonVMWareLarge and
    /// RibbonVMWareSmall just above, so both pairs return the same icons until one of the strings
    /// is changed.
    /// </summary>
    public static Image RibbonVMWareVmrcConsoleLarge { get { return GetLargeImage("RibbonVMWare"); } }

    public static Image RibbonVMWareVmrcConsoleSmall { get { return GetSmallImage("RibbonVMWare"); } }

    public static Image RibbonVNCLarge { get { return GetLargeImage("RibbonVNC"); } }

    public static Image RibbonVNCSmall { get { return GetSmallImage("RibbonVNC"); } }

    /// <summary>
    /// The close, no and open VPN variants each have their own key with both sizes, while the plain
    /// "RibbonVPN" pair is split around them.
    /// </summary>
    public static Image RibbonVPNCloseLarge { get { return GetLargeImage("RibbonVPNClose"); } }

    public static Image RibbonVPNCloseSmall { get { return GetSmallImage("RibbonVPNClose"); } }

    public static Image RibbonVPNLarge { get { return GetLargeImage("RibbonVPN"); } }

    public static Image RibbonVPNNoLarge { get { return GetLargeImage("RibbonVPNNo"); } }

    public static Image RibbonVPNNoSmall { get { return GetSmallImage("RibbonVPNNo"); } }

    public static Image RibbonVPNOpenLarge { get { return GetLargeImage("RibbonVPNOpen"); } }

    public static Image RibbonVPNOpenSmall { get { return GetSmallImage("RibbonVPNOpen"); } }

    /// <summary>
    /// Small partner of RibbonVPNLarge, declared after the open pair but passing the same
    /// "RibbonVPN" key.
    /// </summary>
    public static Image RibbonVPNSmall { get { return GetSmallImage("RibbonVPN"); } }

    public static Image RibbonWakeOnLanLarge { get { return GetLargeImage("RibbonWakeOnLan"); } }

    public static Image RibbonWakeOnLanSmall { get { return GetSmallImage("RibbonWakeOnLan"); } }

    /// <summary>
    /// The Web API help page reuses the "RibbonHelp" key for both sizes instead of a key of its
    /// own.
    /// </summary>
    public static Image RibbonWebApiHelpPageLarge { get { return GetLargeImage("RibbonHelp"); } }

    public static Image RibbonWebApiHelpPageSmall { get { return GetSmallImage("RibbonHelp"); } }

    public static Image RibbonWebLarge { get { return GetLargeImage("RibbonWeb"); } }

    public static Image RibbonWebSmall { get { return GetSmallImage("RibbonWeb"); } }

    public static Image RibbonWhatsNewLarge { get { return GetLargeImage("RibbonWhatsNew"); } }

    public static Image RibbonWhatsNewSmall { get { return GetSmallImage("RibbonWhatsNew"); } }

    public static Image RibbonWifiLarge { get { return GetLargeImage("RibbonWifi"); } }

    public static Image RibbonWifiSmall { get { return GetSmallImage("RibbonWifi"); } }

    public static Image RibbonWindowNextLarge { get { return GetLargeImage("RibbonWindowNext"); } }

    public static Image RibbonWindowNextSmall { get { return GetSmallImage("RibbonWindowNext"); } }

    public static Image RibbonWindowPreviousLarge { get { return GetLargeImage("RibbonWindowPrevious"); } }

    public static Image RibbonWindowPreviousSmall { get { return GetSmallImage("RibbonWindowPrevious"); } }

    public static Image RibbonWindowsLarge { get { return GetLargeImage("RibbonWindows"); } }

    public static Image RibbonWindowsSmall { get { return GetSmallImage("RibbonWindows"); } }

    public static Image RibbonWindowSwitchLarge { get { return GetLargeImage("RibbonWindowSwitch"); } }

    public static Image RibbonWindowSwitchSmall { get { return GetSmallImage("RibbonWindowSwitch"); } }

    public static Image RibbonWireGuardLarge { get { return GetLargeImage("RibbonWireGuard"); } }

    public static Image RibbonWireGuardSmall { get { return GetSmallImage("RibbonWireGuard"); } }

    public static Image RibbonWorkAreaLarge { get { return GetLargeImage("RibbonWorkArea"); } }

    public static Image RibbonWorkAreaSmall { get { return GetSmallImage("RibbonWorkArea"); } }

    public static Image RibbonXenServerLarge { get { return GetLargeImage("RibbonXenServer"); } }

    public static Image RibbonXenServerSmall { get { return GetSmallImage("RibbonXenServer"); } }

    public static Image RibbonYoutubeLarge { get { return GetLargeImage("RibbonYoutube"); } }

    public static Image RibbonYoutubeSmall { get { return GetSmallImage("RibbonYoutube"); } }

    /// <summary>
    /// "RibbonYubikey" is exposed only at large size; no small getter for it is declared.
    /// </summary>
    public static Image RibbonYubikeyLarge { get { return GetLargeImage("RibbonYubikey"); } }

    public static Image RibbonZoomFitFullLarge { get { return GetLargeImage("RibbonZoomFitFull"); } }

    public static Image RibbonZoomFitFullSmall { get { return GetSmallImage("RibbonZoomFitFull"); } }

    public static Image RibbonZoomFitWidthLarge { get { return GetLargeImage("RibbonZoomFitWidth"); } }

    public static Image RibbonZoomFitWidthSmall { get { return GetSmallImage("RibbonZoomFitWidth"); } }

    /// <summary>
    /// Section icons here are mostly large only; small getters exist just for event subscription,
    /// hardware, help, information, password-ago and root.
    /// </summary>
    public static Image SectionAddOnLarge { get { return GetLargeImage("SectionAddOn"); } }

    public static Image SectionAttachmentLarge { get { return GetLargeImage("SectionAttachment"); } }

    public static Image SectionAuthentificationLarge { get { return GetLargeImage("SectionAuthentification"); } }

    public static Image SectionAzureStorageLarge { get { return GetLargeImage("SectionAzureStorage"); } }

    public static Image SectionCertificateLarge { get { return GetLargeImage("SectionCertificate"); } }

    public static Image SectionCitrixLarge { get { return GetLargeImage("SectionCitrix"); } }

    public static Image SectionCommandLineLarge { get { return GetLargeImage("SectionCommandLine"); } }

    public static Image SectionContactLarge { get { return GetLargeImage("SectionContact"); } }

    public static Image SectionCredentialsLarge { get { return GetLargeImage("SectionCredentials"); } }

    public static Image SectionCustomFieldLarge { get { return GetLargeImage("SectionCustomField"); } }

    public static Image SectionDatabaseLarge { get { return GetLargeImage("SectionDatabase"); } }

    /// <summary>
    /// SectionDataEntryLarge passes "SectionAccount", so searching for the property name will not
    /// find the key it loads.
    /// </summary>
    public static Image SectionDataEntryLarge { get { return GetLargeImage("SectionAccount"); } }

    public static Image SectionDatasourcePermissionsLarge { get { return GetLargeImage("SectionDatasourcePermissions"); } }

    /// <summary>
    /// The property name is plural but the key passed is the singular "SectionDataSource".
    /// </summary>
    public static Image SectionDataSourcesLarge { get { return GetLargeImage("SectionDataSource"); } }

    /// <summary>
    /// Desktop-size passes "SectionSession", the same key as SectionSessionLarge further down, so
    /// both properties give the same picture.
    /// </summary>
    public static Image SectionDesktopSizeLarge { get { return GetLargeImage("SectionSession"); } }

    public static Image SectionDetailsLarge { get { return GetLargeImage("SectionDetails"); } }

    public static Image SectionDisplayLarge { get { return GetLargeImage("SectionDisplay"); } }

    public static Image SectionDocumentLarge { get { return GetLargeImage("SectionDocument"); } }

    public static Image SectionDPSLarge { get { return GetLargeImage("SectionDPS"); } }

    public static Image SectionDriveLarge { get { return GetLargeImage("SectionDrive"); } }

    public static Image SectionEncodingLarge { get { return GetLargeImage("SectionEncoding"); } }

    public static Image SectionEntryInformationLarge { get { return GetLargeImage("SectionEntryInformation"); } }

    /// <summary>
    /// One of the few section keys with both sizes; both getters pass "SectionEventSubscription".
    /// </summary>
    public static Image SectionEventSubscriptionLarge { get { return GetLargeImage("SectionEventSubscription"); } }

    public static Image SectionEventSubscriptionSmall { get { return GetSmallImage("SectionEventSubscription"); } }

    public static Image SectionFolderLarge { get { return GetLargeImage("SectionFolder"); } }

    public static Image SectionFtpLarge { get { return GetLargeImage("SectionFtp"); } }

    public static Image SectionGatewayLarge { get { return GetLargeImage("SectionGateway"); } }

    public static Image SectionGeneralLarge { get { return GetLargeImage("SectionGeneral"); } }

    /// <summary>
    /// SectionHardwareLarge calls SectionLarge with SvgNames.Hardware instead of GetLargeImage with
    /// a string. SectionHardwareSmall below passes the string "SectionHardware" to GetSmallImage,
    /// so the two sizes of this icon come from different helpers.
    /// </summary>
    public static Image SectionHardwareLarge { get { return SectionLarge(SvgNames.Hardware); } }

    public static Image SectionHardwareSmall { get { return GetSmallImage("SectionHardware"); } }

    public static Image SectionHelpLarge { get { return GetLargeImage("SectionHelp"); } }

    public static Image SectionHelpSmall { get { return GetSmallImage("SectionHelp"); } }

    public static Image SectionHostLarge { get { return GetLargeImage("SectionHost"); } }

    /// <summary>
    /// The short property name HPILO maps to the longer key "SectionHPIntegratedLightsOut"; the key
    /// string, not the property name, decides what is requested.
    /// </summary>
    public static Image SectionHPILOLarge { get { return GetLargeImage("SectionHPIntegratedLightsOut"); } }

    public static Image SectionImportLarge { get { return GetLargeImage("SectionImport"); } }

    public static Image SectionInformationLarge { get { return GetLargeImage("SectionInformation"); } }

    public static Image SectionInformationSmall { get { return GetSmallImage("SectionInformation"); } }

    public static Image SectionInventoryReportLarge { get { return GetLargeImage("SectionInventoryReport"); } }

    public static Image SectionInvoiceLarge { get { return GetLargeImage("SectionInvoice"); } }

    public static Image SectionJournalLarge { get { return GetLargeImage("SectionJournal"); } }

    public static Image SectionKeyboardLarge { get { return GetLargeImage("SectionKeyboard"); } }

    public static Image SectionKeyboardRedirectLarge { get { return GetLargeImage("SectionKeyboardRedirect"); } }

    public static Image SectionLockLarge { get { return GetLargeImage("SectionLock"); } }

    public static Image SectionLogLarge { get { return GetLargeImage("SectionLog"); } }

    public static Image SectionLogMeInLarge { get { return GetLargeImage("SectionLogMeIn"); } }

    public static Image SectionLogonLarge { get { return GetLargeImage("SectionLogon"); } }

    public static Image SectionMacroLarge { get { return GetLargeImage("SectionMacro"); } }

    /// <summary>
    /// Macro-script passes "SectionSessionTool", unlike SectionMacroLarge just above, which passes
    /// "SectionMacro", so the two macro properties request different keys.
    /// </summary>
    public static Image SectionMacroScriptLarge { get { return GetLargeImage("SectionSessionTool"); } }

    public static Image SectionMemoryLarge { get { return GetLargeImage("SectionMemory"); } }

    public static Image SectionMoreLarge { get { return GetLargeImage("SectionMore"); } }

    public static Image SectionMouseLarge { get { return GetLargeImage("SectionMouse"); } }

    public static Image SectionNetworkLarge { get { return GetLargeImage("SectionNetwork"); } }

    public static Image SectionNoteLarge { get { return GetLargeImage("SectionNote"); } }

    public static Image SectionOptionsLarge { get { return GetLargeImage("SectionOptions"); } }

    public static Image SectionOTPLarge { get { return GetLargeImage("SectionOTP"); } }

    /// <summary>
    /// Only a small getter exists for "SectionPasswordAgo"; no large counterpart is declared.
    /// </summary>
    public static Image SectionPasswordAgoSmall { get { return GetSmallImage("SectionPasswordAgo"); } }

    public static Image SectionPasswordComplexityLarge { get { return GetLargeImage("SectionPasswordComplexity"); } }

    public static Image SectionPerformanceLarge { get { return GetLargeImage("SectionPerformance"); } }

    public static Image SectionPhoneLarge { get { return GetLargeImage("SectionPhone"); } }

    public static Image SectionPlayListLarge { get { return GetLargeImage("SectionPlayList"); } }

    public static Image SectionPopularLarge { get { return GetLargeImage("SectionPopular"); } }

    public static Image SectionPortForwardLarge { get { return GetLargeImage("SectionPortForward"); } }

    public static Image SectionPowerShellLarge { get { return GetLargeImage("SectionPowerShell"); } }

    /// <summary>
    /// The printer property passes the key "SectionPrint", which differs from its own name.
    /// </summary>
    public static Image SectionPrinterLarge { get { return GetLargeImage("SectionPrint"); } }

    public static Image SectionPrivateKeyLarge { get { return GetLargeImage("SectionPrivateKey"); } }

    public static Image SectionProcessorLarge { get { return GetLargeImage("SectionProcessor"); } }

    /// <summary>
    /// SectionProgramLarge shares "SectionCommandLine" with SectionCommandLineLarge, so the two
    /// return the same icon.
    /// </summary>
    public static Image SectionProgramLarge { get { return GetLargeImage("SectionCommandLine"); } }

    public static Image SectionProxyLarge { get { return GetLargeImage("SectionProxy"); } }

    public static Image SectionProxyServerLarge { get { return GetLargeImage("SectionProxyServer"); } }

    /// <summary>
    /// This key is "ProxyTunnel", without the "Section" prefix that the neighbouring section keys
    /// carry, so the string has to be kept exactly as written when editing nearby keys.
    /// </summary>
    public static Image SectionProxyTunnelLarge { get { return GetLargeImage("ProxyTunnel"); } }

    public static Image SectionPuttyLarge { get { return GetLargeImage("SectionPutty"); } }

    public static Image SectionQuickConnectLarge { get { return GetLargeImage("SectionQuickConnect"); } }

    public static Image SectionRDMLarge { get { return GetLargeImage("SectionRDM"); } }

    /// <summary>
    /// Like SectionHardwareLarge, SectionRDMOBackupLarge is built through SectionLarge from an
    /// SvgNames member rather than from a string key.
    /// </summary>
    public static Image SectionRDMOBackupLarge { get { return SectionLarge(SvgNames.RDMOBackup); } }

    public static Image SectionRDMOLarge { get { return GetLargeImage("SectionRDMO"); } }

    /// <summary>
    /// RDP gateway reuses "SectionGateway", the key of SectionGatewayLarge, so the two properties
    /// resolve to the same icon.
    /// </summary>
    public static Image SectionRDPGatewayLarge { get { return GetLargeImage("SectionGateway"); } }

    public static Image SectionRDPLarge { get { return GetLargeImage("SectionRDP"); } }

    public static Image SectionRecordStartLarge { get { return GetLargeImage("SectionRecordStart"); } }

    public static Image SectionRemoteAppManagerLarge { get { return GetLargeImage("SectionRemoteAppManager"); } }

    /// <summary>
    /// Remote-service passes the plural key "SectionServices", which does not match the property
    /// name.
    /// </summary>
    public static Image SectionRemoteServiceLarge { get { return GetLargeImage("SectionServices"); } }

    /// <summary>
    /// Third property here routed through SectionLarge with an SvgNames member; no string key for
    /// the report icon appears.
    /// </summary>
    public static Image SectionReportLarge { get { return SectionLarge(SvgNames.Report); } }

    public static Image SectionRepositoryLarge { get { return GetLargeImage("SectionRepository"); } }

    public static Image SectionRootLarge { get { return GetLargeImage("SectionRoot"); } }

    public static Image SectionRootSmall { get { return GetSmallImage("SectionRoot"); } }

    /// <summary>
    /// The key is written "SectionSCP" in capitals while the property uses Scp, so the property's
    /// casing plays no part in what is requested.
    /// </summary>
    public static Image SectionScpLarge { get { return GetLargeImage("SectionSCP"); } }

    public static Image SectionSearchLarge { get { return GetLargeImage("SectionSearch"); } }

    public static Image SectionSecurityGroupLarge { get { return GetLargeImage("SectionSecurityGroup"); } }

    public static Image SectionSecurityLarge { get { return GetLargeImage("SectionSecurity"); } }

    public static Image SectionSecuritySettingsLarge { get { return GetLargeImage("SectionSecuritySettings"); } }

    /// <summary>
    /// The serial property passes the longer key "SectionSerialPort".
    /// </summary>
    public static Image SectionSerialLarge { get { return GetLargeImage("SectionSerialPort"); } }

    /// <summary>
    /// Shares "SectionSession" with SectionDesktopSizeLarge, so changing this key here does not
    /// change that property.
    /// </summary>
    public static Image SectionSessionLarge { get { return GetLargeImage("SectionSession"); } }

    public static Image SectionShareLarge { get { return GetLargeImage("SectionShare"); } }

    public static Image SectionSNMPLarge { get { return GetLargeImage("SectionSNMP"); } }

    public static Image SectionSoftwareLarge { get { return GetLargeImage("SectionSoftware"); } }

    /// <summary>
    /// As with most section icons, only the large size of "SectionSound" is declared.
    /// </summary>
    public static Image SectionSoundLarge { get { return GetLargeImage("SectionSound"); } }
}
