/*
 * Maps ribbon icon names to images at three sizes by passing a fixed base-name string to
 * GetSmallImage, GetMediumImage or GetLargeImage and returning that call's result unchanged. Each
 * property is expression-bodied, so every read makes a fresh call to the size getter. Nothing here
 * stores or caches an image; any loading or reuse belongs to those getters. The string literal,
 * not the property name, selects the artwork, and the choice of getter selects the size, so a
 * Large and Small pair passes the same key to two different getters. Several properties pass the
 * same key as others, so renaming a property never changes its image, while editing a literal
 * changes only that one property.
 */
using Daldevel.Drawing;
using System.Collections.Concurrent;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImageResources
    {
        #region Properties

        /// <summary>
        /// Exposed here at the small size alone: GetSmallImage("RibbonEditTags") is the only call
        /// made with this key in this file, so no large edit-tags icon is reachable through these
        /// properties.
        /// </summary>
        public static Image RibbonEditTagsSmall => GetSmallImage("RibbonEditTags");

        /// <summary>
        /// "RibbonEmbedded" is also the key used by RibbonHeaderPaneLarge and
        /// RibbonHeaderPaneSmall. Each property carries its own copy of the literal, so editing the
        /// string here changes the embedded icon but leaves the header-pane icons on the old key.
        /// </summary>
        public static Image RibbonEmbeddedLarge => GetLargeImage("RibbonEmbedded");

        public static Image RibbonEmbeddedSmall => GetSmallImage("RibbonEmbedded");

        public static Image RibbonEncryptionKeyLarge => GetLargeImage("RibbonEncryptionKey");

        public static Image RibbonEncryptionKeySmall => GetSmallImage("RibbonEncryptionKey");

        /// <summary>
        /// Entry history has no key of its own and resolves through "RibbonHistory". Reading
        /// RibbonEntryHistoryLarge runs GetLargeImage("RibbonHistory"), the exact call
        /// RibbonHistoryLarge makes, and the Small property below matches RibbonHistorySmall in the
        /// same way.
        /// </summary>
        public static Image RibbonEntryHistoryLarge => GetLargeImage("RibbonHistory");

        public static Image RibbonEntryHistorySmall => GetSmallImage("RibbonHistory");

        public static Image RibbonEntryStatesLarge => GetLargeImage("RibbonEntryStates");

        public static Image RibbonEntryStatesSmall => GetSmallImage("RibbonEntryStates");

        /// <summary>
        /// Only a small error icon is declared here; no GetLargeImage("RibbonError") call appears
        /// among these properties.
        /// </summary>
        public static Image RibbonErrorSmall => GetSmallImage("RibbonError");

        /// <summary>
        /// The console variant uses its own key, "RibbonEventSubscriptionConsole", which is looked
        /// up separately from the "RibbonEventSubscription" key of the pair that follows.
        /// </summary>
        public static Image RibbonEventSubscriptionConsoleLarge => GetLargeImage("RibbonEventSubscriptionConsole");

        public static Image RibbonEventSubscriptionConsoleSmall => GetSmallImage("RibbonEventSubscriptionConsole");

        public static Image RibbonEventSubscriptionLarge => GetLargeImage("RibbonEventSubscription");

        public static Image RibbonEventSubscriptionSmall => GetSmallImage("RibbonEventSubscription");

        public static Image RibbonEventViewerLarge => GetLargeImage("RibbonEventViewer");

        public static Image RibbonEventViewerSmall => GetSmallImage("RibbonEventViewer");

        public static Image RibbonExcelLarge => GetLargeImage("RibbonExcel");

        public static Image RibbonExcelSmall => GetSmallImage("RibbonExcel");

        public static Image RibbonExecuteMacroLarge => GetLargeImage("RibbonExecuteMacro");

        public static Image RibbonExecuteMacroSmall => GetSmallImage("RibbonExecuteMacro");

        public static Image RibbonExitFullscreenLarge => GetLargeImage("RibbonExitFullscreen");

        public static Image RibbonExitFullscreenSmall => GetSmallImage("RibbonExitFullscreen");

        public static Image RibbonExitLarge => GetLargeImage("RibbonExit");

        public static Image RibbonExitSmall => GetSmallImage("RibbonExit");

        public static Image RibbonExpandAllLarge => GetLargeImage("RibbonExpandAll");

        public static Image RibbonExpandAllSmall => GetSmallImage("RibbonExpandAll");

        public static Image RibbonExpirationScheduleLarge => GetLargeImage("RibbonExpirationSchedule");

        public static Image RibbonExpirationScheduleSmall => GetSmallImage("RibbonExpirationSchedule");

        public static Image RibbonExplorerLarge => GetLargeImage("RibbonExplorer");

        public static Image RibbonExplorerSmall => GetSmallImage("RibbonExplorer");

        public static Image RibbonExportCsvLarge => GetLargeImage("RibbonExportCsv");

        public static Image RibbonExportCsvSmall => GetSmallImage("RibbonExportCsv");

        public static Image RibbonExportHostCsvLarge => GetLargeImage("RibbonExportHostCsv");

        public static Image RibbonExportHostCsvSmall => GetSmallImage("RibbonExportHostCsv");

        public static Image RibbonExportHtmlLarge => GetLargeImage("RibbonExportHtml");

        public static Image RibbonExportHtmlSmall => GetSmallImage("RibbonExportHtml");

        /// <summary>
        /// "RibbonExport" is exposed at all three sizes, though the Small property sits further
        /// down, after the RDP pair. The keys given a Medium property in this file are
        /// RibbonExport, RibbonFavorites, RibbonFocus, RibbonHelp, RibbonInformation and
        /// RibbonLock.
        /// </summary>
        public static Image RibbonExportLarge => GetLargeImage("RibbonExport");

        public static Image RibbonExportMedium => GetMediumImage("RibbonExport");

        public static Image RibbonExportRDPLarge => GetLargeImage("RibbonExportRDP");

        public static Image RibbonExportRDPSmall => GetSmallImage("RibbonExportRDP");

        public static Image RibbonExportSmall => GetSmallImage("RibbonExport");

        public static Image RibbonExportXlsLarge => GetLargeImage("RibbonExportXls");

        public static Image RibbonExportXlsSmall => GetSmallImage("RibbonExportXls");

        public static Image RibbonExportXmlLarge => GetLargeImage("RibbonExportXml");

        public static Image RibbonExportXmlSmall => GetSmallImage("RibbonExportXml");

        /// <summary>
        /// Declared at the large size only; no GetSmallImage("RibbonExtensionManager") call appears
        /// among these properties.
        /// </summary>
        public static Image RibbonExtensionManagerLarge => GetLargeImage("RibbonExtensionManager");

        public static Image RibbonExternalLarge => GetLargeImage("RibbonExternal");

        public static Image RibbonExternalSmall => GetSmallImage("RibbonExternal");

        public static Image RibbonExtractContactLarge => GetLargeImage("RibbonExtractContact");

        public static Image RibbonExtractContactSmall => GetSmallImage("RibbonExtractContact");

        public static Image RibbonExtractCredentialsLarge => GetLargeImage("RibbonExtractCredentials");

        public static Image RibbonExtractCredentialsSmall => GetSmallImage("RibbonExtractCredentials");

        public static Image RibbonExtractInformationLarge => GetLargeImage("RibbonExtractInformation");

        public static Image RibbonExtractInformationSmall => GetSmallImage("RibbonExtractInformation");

        /// <summary>
        /// The extract-host pair runs in the reverse of the usual Large-then-Small order, and both
        /// properties pass "RibbonExtractHost".
        /// </summary>
        public static Image RibbonExtractHostSmall => GetSmallImage("RibbonExtractHost");

        /// <summary>
        /// Callers reach the large extract-host icon through the name RibbonExtractHostLage, and
        /// the key it passes is the same "RibbonExtractHost" used by the small property above.
        /// </summary>
        public static Image RibbonExtractHostLage => GetLargeImage("RibbonExtractHost");

        public static Image RibbonExtractVPNLarge => GetLargeImage("RibbonExtractVPN");

        public static Image RibbonExtractVPNSmall => GetSmallImage("RibbonExtractVPN");

        public static Image RibbonFacebookLarge => GetLargeImage("RibbonFacebook");

        public static Image RibbonFacebookSmall => GetSmallImage("RibbonFacebook");

        /// <summary>
        /// Eight properties in this file resolve through "RibbonFavorites": the Favorites trio, the
        /// FavoritesLocal pair and the FlagFavorite trio further down.
        /// </summary>
        public static Image RibbonFavoritesLarge => GetLargeImage("RibbonFavorites");

        /// <summary>
        /// The local-favorites pair has no key of its own, so RibbonFavoritesLocalLarge calls
        /// GetLargeImage("RibbonFavorites"), exactly as RibbonFavoritesLarge does.
        /// </summary>
        public static Image RibbonFavoritesLocalLarge => GetLargeImage("RibbonFavorites");

        public static Image RibbonFavoritesLocalSmall => GetSmallImage("RibbonFavorites");

        public static Image RibbonFavoritesMedium => GetMediumImage("RibbonFavorites");

        public static Image RibbonFavoritesSmall => GetSmallImage("RibbonFavorites");

        public static Image RibbonFeaturesCheckedLarge => GetLargeImage("RibbonFeaturesChecked");

        public static Image RibbonFeaturesCheckedSmall => GetSmallImage("RibbonFeaturesChecked");

        public static Image RibbonFeaturesLarge => GetLargeImage("RibbonFeatures");

        public static Image RibbonFeaturesSmall => GetSmallImage("RibbonFeatures");

        public static Image RibbonFeedbackLarge => GetLargeImage("RibbonFeedback");

        public static Image RibbonFeedbackSmall => GetSmallImage("RibbonFeedback");

        public static Image RibbonFilterLarge => GetLargeImage("RibbonFilter");

        public static Image RibbonFilterSmall => GetSmallImage("RibbonFilter");

        public static Image RibbonFindLarge => GetLargeImage("RibbonFind");

        public static Image RibbonFindSmall => GetSmallImage("RibbonFind");

        public static Image RibbonFixSQLLoginLarge => GetLargeImage("RibbonFixSQLLogin");

        public static Image RibbonFixSQLLoginSmall => GetSmallImage("RibbonFixSQLLogin");

        /// <summary>
        /// Flag-favorite properties pass "RibbonFavorites" at all three sizes and make the same
        /// getter calls as RibbonFavoritesLarge, RibbonFavoritesMedium and RibbonFavoritesSmall.
        /// </summary>
        public static Image RibbonFlagFavoriteLarge => GetLargeImage("RibbonFavorites");

        public static Image RibbonFlagFavoriteMedium => GetMediumImage("RibbonFavorites");

        public static Image RibbonFlagFavoriteSmall => GetSmallImage("RibbonFavorites");

        /// <summary>
        /// Focus is exposed at Large, Medium and Small sizes, all with the key "RibbonFocus".
        /// </summary>
        public static Image RibbonFocusLarge => GetLargeImage("RibbonFocus");

        public static Image RibbonFocusMedium => GetMediumImage("RibbonFocus");

        public static Image RibbonFocusSmall => GetSmallImage("RibbonFocus");

        /// <summary>
        /// "RibbonFolder" also backs RibbonGroupLarge and RibbonGroupSmall below, so
        /// RibbonFolderSmall and RibbonGroupSmall both make the identical call
        /// GetSmallImage("RibbonFolder").
        /// </summary>
        public static Image RibbonFolderSmall => GetSmallImage("RibbonFolder");

        public static Image RibbonFontLarge => GetLargeImage("RibbonFont");

        public static Image RibbonFontSmall => GetSmallImage("RibbonFont");

        public static Image RibbonFooterPaneLarge => GetLargeImage("RibbonFooterPane");

        public static Image RibbonFooterPaneSmall => GetSmallImage("RibbonFooterPane");

        public static Image RibbonForumLarge => GetLargeImage("RibbonForum");

        public static Image RibbonForumSmall => GetSmallImage("RibbonForum");

        /// <summary>
        /// Forward navigation uses the key "RibbonRightArrow", so searching for a "RibbonForward"
        /// key finds nothing. The left-arrow pair further down uses "RibbonLeftArrow" under its own
        /// name.
        /// </summary>
        public static Image RibbonForwardLarge => GetLargeImage("RibbonRightArrow");

        public static Image RibbonForwardSmall => GetSmallImage("RibbonRightArrow");

        public static Image RibbonFtpLarge => GetLargeImage("RibbonFtp");

        public static Image RibbonFtpSmall => GetSmallImage("RibbonFtp");

        public static Image RibbonFullscreenLarge => GetLargeImage("RibbonFullscreen");

        public static Image RibbonFullscreenSmall => GetSmallImage("RibbonFullscreen");

        public static Image RibbonGatewayLarge => GetLargeImage("RibbonGateway");

        public static Image RibbonGatewaySmall => GetSmallImage("RibbonGateway");

        public static Image RibbonGoOfflineLarge => GetLargeImage("RibbonGoOffline");

        public static Image RibbonGoOfflineSmall => GetSmallImage("RibbonGoOffline");

        /// <summary>
        /// Declared at the large size only; no GetSmallImage("RibbonGoogleAuthenticator") call
        /// appears among these properties.
        /// </summary>
        public static Image RibbonGoogleAuthenticatorLarge => GetLargeImage("RibbonGoogleAuthenticator");

        public static Image RibbonGoOnlineLarge => GetLargeImage("RibbonGoOnline");

        public static Image RibbonGoOnlineSmall => GetSmallImage("RibbonGoOnline");

        /// <summary>
        /// "RibbonGrab" and "RibbonGrabOff" are separate keys, and the four properties are not laid
        /// out in pairs: RibbonGrabSmall follows the GrabOff pair.
        /// </summary>
        public static Image RibbonGrabLarge => GetLargeImage("RibbonGrab");

        public static Image RibbonGrabOffLarge => GetLargeImage("RibbonGrabOff");

        public static Image RibbonGrabOffSmall => GetSmallImage("RibbonGrabOff");

        public static Image RibbonGrabSmall => GetSmallImage("RibbonGrab");

        public static Image RibbonGridDotLarge => GetLargeImage("RibbonGridDot");

        public static Image RibbonGridDotSmall => GetSmallImage("RibbonGridDot");

        public static Image RibbonGroupedBarLarge => GetLargeImage("RibbonGroupedBar");

        public static Image RibbonGroupedBarSmall => GetSmallImage("RibbonGroupedBar");

        public static Image RibbonGroupedTabPaneLarge => GetLargeImage("RibbonGroupedTabPane");

        public static Image RibbonGroupedTabPaneSmall => GetSmallImage("RibbonGroupedTabPane");

        /// <summary>
        /// Group icons pass "RibbonFolder" instead of a "RibbonGroup" key, matching
        /// RibbonFolderSmall at the small size.
        /// </summary>
        public static Image RibbonGroupLarge => GetLargeImage("RibbonFolder");

        public static Image RibbonGroupSmall => GetSmallImage("RibbonFolder");

        /// <summary>
        /// The handbook search resolves through "RibbonDocumentSearch", so the key does not contain
        /// the word Handbook.
        /// </summary>
        public static Image RibbonHandbookSearchLarge => GetLargeImage("RibbonDocumentSearch");

        public static Image RibbonHandbookSearchSmall => GetSmallImage("RibbonDocumentSearch");

        /// <summary>
        /// The header pane resolves through "RibbonEmbedded" rather than a "RibbonHeaderPane" key,
        /// whereas the footer pane above has its own "RibbonFooterPane" key.
        /// </summary>
        public static Image RibbonHeaderPaneLarge => GetLargeImage("RibbonEmbedded");

        public static Image RibbonHeaderPaneSmall => GetSmallImage("RibbonEmbedded");

        /// <summary>
        /// Help is exposed at all three sizes with the key "RibbonHelp".
        /// </summary>
        public static Image RibbonHelpLarge => GetLargeImage("RibbonHelp");

        public static Image RibbonHelpMedium => GetMediumImage("RibbonHelp");

        public static Image RibbonHelpSmall => GetSmallImage("RibbonHelp");

        public static Image RibbonHideLarge => GetLargeImage("RibbonHide");

        public static Image RibbonHideSmall => GetSmallImage("RibbonHide");

        public static Image RibbonHistoryLarge => GetLargeImage("RibbonHistory");

        public static Image RibbonHistorySmall => GetSmallImage("RibbonHistory");

        /// <summary>
        /// The home pair is split around the home-management pair: RibbonHomeSmall comes after
        /// RibbonHomeManagementSmall, and the two sets use the different keys "RibbonHome" and
        /// "RibbonHomeManagement".
        /// </summary>
        public static Image RibbonHomeLarge => GetLargeImage("RibbonHome");

        public static Image RibbonHomeManagementLarge => GetLargeImage("RibbonHomeManagement");

        public static Image RibbonHomeManagementSmall => GetSmallImage("RibbonHomeManagement");

        public static Image RibbonHomeSmall => GetSmallImage("RibbonHome");

        public static Image RibbonHorizontalLineLarge => GetLargeImage("RibbonHorizontalLine");

        public static Image RibbonHorizontalLineSmall => GetSmallImage("RibbonHorizontalLine");

        public static Image RibbonHostTagLarge => GetLargeImage("RibbonHostTag");

        public static Image RibbonHostTagSmall => GetSmallImage("RibbonHostTag");

        public static Image RibbonHtmlLarge => GetLargeImage("RibbonHtml");

        public static Image RibbonHtmlSmall => GetSmallImage("RibbonHtml");

        public static Image RibbonHyperVLarge => GetLargeImage("RibbonHyperV");

        public static Image RibbonHyperVSmall => GetSmallImage("RibbonHyperV");

        /// <summary>
        /// The image pair is split in the same way: RibbonImageSmall follows the resize and size
        /// pairs, which use the two other keys "RibbonImageResizeActual" and "RibbonImageSize".
        /// </summary>
        public static Image RibbonImageLarge => GetLargeImage("RibbonImage");

        public static Image RibbonImageResizeActualLarge => GetLargeImage("RibbonImageResizeActual");

        public static Image RibbonImageResizeActualSmall => GetSmallImage("RibbonImageResizeActual");

        public static Image RibbonImageSizeLarge => GetLargeImage("RibbonImageSize");

        public static Image RibbonImageSizeSmall => GetSmallImage("RibbonImageSize");

        public static Image RibbonImageSmall => GetSmallImage("RibbonImage");

        public static Image RibbonImportComputerLarge => GetLargeImage("RibbonImportComputer");

        public static Image RibbonImportComputerSmall => GetSmallImage("RibbonImportComputer");

        public static Image RibbonImportHostCsvLarge => GetLargeImage("RibbonImportHostCsv");

        public static Image RibbonImportHostCsvSmall => GetSmallImage("RibbonImportHostCsv");

        /// <summary>
        /// RibbonImportSmall appears only after the network-scan and RDP import pairs, and all
        /// three sets of properties use different keys.
        /// </summary>
        public static Image RibbonImportLarge => GetLargeImage("RibbonImport");

        public static Image RibbonImportNetworkScanLarge => GetLargeImage("RibbonImportNetworkScan");

        public static Image RibbonImportNetworkScanSmall => GetSmallImage("RibbonImportNetworkScan");

        public static Image RibbonImportRDPLarge => GetLargeImage("RibbonImportRDP");

        public static Image RibbonImportRDPSmall => GetSmallImage("RibbonImportRDP");

        public static Image RibbonImportSmall => GetSmallImage("RibbonImport");

        public static Image RibbonImportSpiceworksLarge => GetLargeImage("RibbonImportSpiceworks");

        public static Image RibbonImportSpiceworksSmall => GetSmallImage("RibbonImportSpiceworks");

        public static Image RibbonImportUsersLarge => GetLargeImage("RibbonImportUsers");

        public static Image RibbonImportUsersSmall => GetSmallImage("RibbonImportUsers");

        /// <summary>
        /// Information is exposed at Large, Medium and Small sizes, all with the key
        /// "RibbonInformation".
        /// </summary>
        public static Image RibbonInformationLarge => GetLargeImage("RibbonInformation");

        public static Image RibbonInformationMedium => GetMediumImage("RibbonInformation");

        public static Image RibbonInformationSmall => GetSmallImage("RibbonInformation");

        public static Image RibbonInsertLogCommentLarge => GetLargeImage("RibbonInsertLogComment");

        public static Image RibbonInsertLogCommentSmall => GetSmallImage("RibbonInsertLogComment");

        public static Image RibbonIntelAMTLarge => GetLargeImage("RibbonIntelAMT");

        public static Image RibbonIntelAMTSmall => GetSmallImage("RibbonIntelAMT");

        /// <summary>
        /// Inventory information has no key of its own, so this pair makes the same calls with
        /// "RibbonInventoryReport" as the RibbonInventoryReport pair that follows.
        /// </summary>
        public static Image RibbonInventoryInformationLarge => GetLargeImage("RibbonInventoryReport");

        public static Image RibbonInventoryInformationSmall => GetSmallImage("RibbonInventoryReport");

        public static Image RibbonInventoryReportLarge => GetLargeImage("RibbonInventoryReport");

        public static Image RibbonInventoryReportSmall => GetSmallImage("RibbonInventoryReport");

        /// <summary>
        /// The literal "RibbonIOS" differs in letter case from the property name, and the getter
        /// receives it exactly as written.
        /// </summary>
        public static Image RibbonIosLarge => GetLargeImage("RibbonIOS");

        public static Image RibbonIosSmall => GetSmallImage("RibbonIOS");

        public static Image RibbonJumpLarge => GetLargeImage("RibbonJump");

        public static Image RibbonJumpSmall => GetSmallImage("RibbonJump");

        /// <summary>
        /// Keep-tab icons resolve through the key "RibbonPin", not a key named after the property.
        /// </summary>
        public static Image RibbonKeepTabLarge => GetLargeImage("RibbonPin");

        public static Image RibbonKeepTabSmall => GetSmallImage("RibbonPin");

        public static Image RibbonKeyAgentManagerLarge => GetLargeImage("RibbonKeyAgentManager");

        public static Image RibbonKeyAgentManagerSmall => GetSmallImage("RibbonKeyAgentManager");

        /// <summary>
        /// Keyboard redirection passes "RibbonKeyboard", dropping the Redirect part of the property
        /// name from the key.
        /// </summary>
        public static Image RibbonKeyboardRedirectLarge => GetLargeImage("RibbonKeyboard");

        public static Image RibbonKeyboardRedirectSmall => GetSmallImage("RibbonKeyboard");

        public static Image RibbonLayoutLarge => GetLargeImage("RibbonLayout");

        public static Image RibbonLayoutSmall => GetSmallImage("RibbonLayout");

        public static Image RibbonLeftArrowLarge => GetLargeImage("RibbonLeftArrow");

        public static Image RibbonLeftArrowSmall => GetSmallImage("RibbonLeftArrow");

        public static Image RibbonLinkedinLarge => GetLargeImage("RibbonLinkedin");

        public static Image RibbonLinkedinSmall => GetSmallImage("RibbonLinkedin");

        public static Image RibbonLinuxLarge => GetLargeImage("RibbonLinux");

        public static Image RibbonLinuxSmall => GetSmallImage("RibbonLinux");

        public static Image RibbonListSessionLarge => GetLargeImage("RibbonListSession");

        public static Image RibbonListSessionSmall => GetSmallImage("RibbonListSession");

        public static Image RibbonLocalLogLarge => GetLargeImage("RibbonLocalLog");

        public static Image RibbonLocalLogSmall => GetSmallImage("RibbonLocalLog");

        public static Image RibbonLocalSpecificLarge => GetLargeImage("RibbonLocalSpecific");

        public static Image RibbonLocalSpecificSmall => GetSmallImage("RibbonLocalSpecific");

        /// <summary>
        /// Lock is exposed at all three sizes with the key "RibbonLock".
        /// </summary>
        public static Image RibbonLockLarge => GetLargeImage("RibbonLock");

        public static Image RibbonLockMedium => GetMediumImage("RibbonLock");

        public static Image RibbonLockSmall => GetSmallImage("RibbonLock");

        public static Image RibbonLoginLarge => GetLargeImage("RibbonLogin");

        public static Image RibbonLoginSmall => GetSmallImage("RibbonLogin");

        public static Image RibbonLogOffLarge => GetLargeImage("RibbonLogOff");

        public static Image RibbonLogOffSmall => GetSmallImage("RibbonLogOff");

        /// <summary>
        /// The Mac and Macro pairs interleave: RibbonMacSmall comes after RibbonMacroSmall, and the
        /// keys "RibbonMac" and "RibbonMacro" are distinct.
        /// </summary>
        public static Image RibbonMacLarge => GetLargeImage("RibbonMac");

        public static Image RibbonMacroLarge => GetLargeImage("RibbonMacro");

        public static Image RibbonMacroManagerLarge => GetLargeImage("RibbonMacroManager");

        public static Image RibbonMacroManagerSmall => GetSmallImage("RibbonMacroManager");

        /// <summary>
        /// Macro-script icons resolve through "RibbonSessionTool", so they share nothing with the
        /// "RibbonMacro" or "RibbonMacroManager" keys around them.
        /// </summary>
        public static Image RibbonMacroScriptLarge => GetLargeImage("RibbonSessionTool");

        public static Image RibbonMacroScriptSmall => GetSmallImage("RibbonSessionTool");

        public static Image RibbonMacroSmall => GetSmallImage("RibbonMacro");

        public static Image RibbonMacSmall => GetSmallImage("RibbonMac");

        /// <summary>
        /// The zoom-in pair passes its own key, "RibbonMagnifierZoomIn", which is distinct from the
        /// key used by the property below.
        /// </summary>
        public static Image RibbonMagnifierZoomInLarge => GetLargeImage("RibbonMagnifierZoomIn");

        public static Image RibbonMagnifierZoomInSmall => GetSmallImage("RibbonMagnifierZoomIn");

        /// <summary>
        /// The plain magnifier zoom passes "RibbonSearch" rather than a "RibbonMagnifierZoom" key,
        /// and only a large property is declared for it here.
        /// </summary>
        public static Image RibbonMagnifierZoomLarge => GetLargeImage("RibbonSearch");
        #endregion
    }
}
