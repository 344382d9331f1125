/*
 * Exposes dashboard icons, from DataSourceExport through HorizontalLine, as read-only static
 * properties that each turn a fixed string key into an Image by calling GetSmallImage or
 * GetLargeImage. The key string alone decides which picture is requested; the property name is
 * only what callers see, and several differently named properties send the same key. Nothing is
 * stored here: each property is expression-bodied, so every read calls the helper again. Any
 * caching, copying or disposal of the returned Image is therefore settled by those two helpers,
 * not by these accessors. Where a Large and a Small property share a stem, both pass the identical
 * key and differ only in which helper they call.
 */
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImageResources
    {
        /// <summary>
        /// Each read re-evaluates this expression, so code that touches the property inside a loop
        /// or paint handler repeats the GetSmallImage call every time. Hold the result in a local
        /// if one image is needed several times in a row.
        /// </summary>
        public static Image DashboardDataSourceExportSmall => GetSmallImage("DashboardDataSourceExport");

        /// <summary>
        /// The key names only the icon, never its size. The size comes from the helper that is
        /// called, so DashboardDataSourceImportLarge and DashboardDataSourceImportSmall both send
        /// "DashboardDataSourceImport", one to GetLargeImage and one to GetSmallImage.
        /// </summary>
        public static Image DashboardDataSourceImportLarge => GetLargeImage("DashboardDataSourceImport");

        public static Image DashboardDataSourceImportSmall => GetSmallImage("DashboardDataSourceImport");

        /// <summary>
        /// The key is spelled "DashboardDatasourcePermissions", with a lowercase s, unlike the
        /// property name and the neighbouring DataSource keys. The string goes to GetLargeImage
        /// exactly as written, and the Small accessor uses the same spelling, so copy the key
        /// verbatim when editing either one.
        /// </summary>
        public static Image DashboardDataSourcePermissionsLarge => GetLargeImage("DashboardDatasourcePermissions");

        public static Image DashboardDataSourcePermissionsSmall => GetSmallImage("DashboardDatasourcePermissions");

        public static Image DashboardDataSourceSettingsLarge => GetLargeImage("DashboardDataSourceSettings");

        public static Image DashboardDataSourceSettingsSmall => GetSmallImage("DashboardDataSourceSettings");

        /// <summary>
        /// The plural in the property name has no effect on the lookup: DashboardDataSourcesLarge
        /// sends the singular "DashboardDataSource". The other DataSource keys above add a suffix
        /// to that same stem.
        /// </summary>
        public static Image DashboardDataSourcesLarge => GetLargeImage("DashboardDataSource");

        public static Image DashboardDataSourcesSmall => GetSmallImage("DashboardDataSource");

        public static Image DashboardDBeaverLarge => GetLargeImage("DashboardDBeaver");

        public static Image DashboardDBeaverSmall => GetSmallImage("DashboardDBeaver");

        public static Image DashboardDebugLarge => GetLargeImage("DashboardDebug");

        public static Image DashboardDefaultSettingsLarge => GetLargeImage("DashboardDefaultSettings");

        public static Image DashboardDefaultSettingsSmall => GetSmallImage("DashboardDefaultSettings");

        public static Image DashboardDeleteLarge => GetLargeImage("DashboardDelete");

        public static Image DashboardDeleteSmall => GetSmallImage("DashboardDelete");

        /// <summary>
        /// The property says Snapshot, but the key says Screenshot and puts the verb last:
        /// DashboardDeleteSnapshotLarge calls GetLargeImage("DashboardScreenshotDelete"). Renaming
        /// the property leaves the icon unchanged; only editing the key string changes which image
        /// is fetched.
        /// </summary>
        public static Image DashboardDeleteSnapshotLarge => GetLargeImage("DashboardScreenshotDelete");

        public static Image DashboardDeleteSnapshotSmall => GetSmallImage("DashboardScreenshotDelete");

        public static Image DashboardDescriptionLarge => GetLargeImage("DashboardDescription");

        public static Image DashboardDescriptionSmall => GetSmallImage("DashboardDescription");

        public static Image DashboardDetailsLarge => GetLargeImage("DashboardDetails");

        public static Image DashboardDetailsSmall => GetSmallImage("DashboardDetails");

        /// <summary>
        /// This pair sits between Details and Diagnostic rather than in strict alphabetical order.
        /// Position has no runtime effect, because each static property stands alone and shares no
        /// state with its neighbours.
        /// </summary>
        public static Image DashboardDaldevelKnowledgeBaseLarge => GetLargeImage("DashboardDaldevelKnowledgeBase");

        public static Image DashboardDaldevelKnowledgeBaseSmall => GetSmallImage("DashboardDaldevelKnowledgeBase");

        public static Image DashboardDiagnosticLarge => GetLargeImage("DashboardDiagnostic");

        public static Image DashboardDiagnosticSmall => GetSmallImage("DashboardDiagnostic");

        public static Image DashboardDisableSessionLarge => GetLargeImage("DashboardDisableSession");

        public static Image DashboardDisableSessionSmall => GetSmallImage("DashboardDisableSession");

        public static Image DashboardDisableSynchronizerLarge => GetLargeImage("DashboardDisableSynchronizer");

        public static Image DashboardDisableSynchronizerSmall => GetSmallImage("DashboardDisableSynchronizer");

        public static Image DashboardDisableUserLarge => GetLargeImage("DashboardDisableUser");

        public static Image DashboardDisableUserSmall => GetSmallImage("DashboardDisableUser");

        /// <summary>
        /// "DashboardDisconnected" and "DashboardDisconnect", just below, are separate keys that
        /// differ only by the trailing "ed". Each pair of properties keeps to its own key, so a
        /// one-word slip here would show the other state's icon.
        /// </summary>
        public static Image DashboardDisconnectedLarge => GetLargeImage("DashboardDisconnected");

        public static Image DashboardDisconnectedSmall => GetSmallImage("DashboardDisconnected");

        public static Image DashboardDisconnectLarge => GetLargeImage("DashboardDisconnect");

        public static Image DashboardDisconnectSmall => GetSmallImage("DashboardDisconnect");

        public static Image DashboardDockLarge => GetLargeImage("DashboardDock");

        public static Image DashboardDockSmall => GetSmallImage("DashboardDock");

        public static Image DashboardDocumentLarge => GetLargeImage("DashboardDocument");

        public static Image DashboardDocumentSmall => GetSmallImage("DashboardDocument");

        public static Image DashboardDocumentUploadLarge => GetLargeImage("DashboardDocumentUpload");

        public static Image DashboardDODLarge => GetLargeImage("DashboardDOD");

        public static Image DashboardDODSmall => GetSmallImage("DashboardDOD");

        public static Image DashboardDoorLarge => GetLargeImage("DashboardDoor");

        public static Image DashboardDoorSmall => GetSmallImage("DashboardDoor");

        public static Image DashboardDownArrowLarge => GetLargeImage("DashboardDownArrow");

        public static Image DashboardDownArrowSmall => GetSmallImage("DashboardDownArrow");

        public static Image DashboardDPSLarge => GetLargeImage("DashboardDPS");

        public static Image DashboardDPSSmall => GetSmallImage("DashboardDPS");

        public static Image DashboardDropBoxLarge => GetLargeImage("DashboardDropBox");

        public static Image DashboardDropBoxSmall => GetSmallImage("DashboardDropBox");

        /// <summary>
        /// The small counterpart, DashboardDuoSmall, comes after the DuoPhone, DuoPush and
        /// DuoSelectDevice entries because property names are ordered by character: "DuoL" &lt;
        /// "DuoP" &lt; "DuoSe" &lt; "DuoSm". It still sends the same "DashboardDuo" key.
        /// </summary>
        public static Image DashboardDuoLarge => GetLargeImage("DashboardDuo");

        public static Image DashboardDuoPhoneLarge => GetLargeImage("DashboardDuoPhone");

        public static Image DashboardDuoPhoneSmall => GetSmallImage("DashboardDuoPhone");

        public static Image DashboardDuoPushLarge => GetLargeImage("DashboardDuoPush");

        public static Image DashboardDuoPushSmall => GetSmallImage("DashboardDuoPush");

        /// <summary>
        /// Device selection reuses the focus artwork. GetLargeImage("DashboardFocus") is the same
        /// call that DashboardFocusLarge makes, so changing the focus image changes both, and
        /// giving device selection its own picture means changing only this key and its Small
        /// partner.
        /// </summary>
        public static Image DashboardDuoSelectDeviceLarge => GetLargeImage("DashboardFocus");

        public static Image DashboardDuoSelectDeviceSmall => GetSmallImage("DashboardFocus");

        public static Image DashboardDuoSmall => GetSmallImage("DashboardDuo");

        public static Image DashboardDuoSmsLarge => GetLargeImage("DashboardDuoSms");

        public static Image DashboardDuoSmsSmall => GetSmallImage("DashboardDuoSms");

        public static Image DashboardDuplicateLarge => GetLargeImage("DashboardDuplicate");

        public static Image DashboardDuplicateSmall => GetSmallImage("DashboardDuplicate");

        public static Image DashboardEditBatchLarge => GetLargeImage("DashboardEditBatch");

        public static Image DashboardEditBatchSmall => GetSmallImage("DashboardEditBatch");

        public static Image DashboardEditGroupLarge => GetLargeImage("DashboardEditGroup");

        public static Image DashboardEditGroupSmall => GetSmallImage("DashboardEditGroup");

        public static Image DashboardEditLarge => GetLargeImage("DashboardEdit");

        public static Image DashboardEditSmall => GetSmallImage("DashboardEdit");

        public static Image DashboardEditTagsLarge => GetLargeImage("DashboardEditTags");

        public static Image DashboardEditTagsSmall => GetSmallImage("DashboardEditTags");

        /// <summary>
        /// "DashboardEmbedded" is also the key behind DashboardHeaderPaneLarge and
        /// DashboardHeaderPaneSmall, so these two properties and those two resolve to the same
        /// pictures.
        /// </summary>
        public static Image DashboardEmbeddedLarge => GetLargeImage("DashboardEmbedded");

        public static Image DashboardEmbeddedSmall => GetSmallImage("DashboardEmbedded");

        public static Image DashboardEnableSynchronizerLarge => GetLargeImage("DashboardEnableSynchronizer");

        public static Image DashboardEnableSynchronizerSmall => GetSmallImage("DashboardEnableSynchronizer");

        public static Image DashboardEnableUserLarge => GetLargeImage("DashboardEnableUser");

        public static Image DashboardEnableUserSmall => GetSmallImage("DashboardEnableUser");

        /// <summary>
        /// The enter key leaves out the word Enter, while the exit key below keeps its Exit. So
        /// DashboardEnterFullscreenWhiteArrowsLarge sends "DashboardFullscreenWhiteArrows" and
        /// DashboardExitFullscreenWhiteArrowsLarge sends "DashboardExitFullscreenWhiteArrows". The
        /// plain "DashboardFullscreen" key further down is a third, separate image.
        /// </summary>
        public static Image DashboardEnterFullscreenWhiteArrowsLarge => GetLargeImage("DashboardFullscreenWhiteArrows");

        public static Image DashboardEnterFullscreenWhiteArrowsSmall => GetSmallImage("DashboardFullscreenWhiteArrows");

        /// <summary>
        /// Entry history has no key of its own and sends "DashboardHistory", the key that
        /// DashboardHistoryLarge and DashboardHistorySmall also use.
        /// </summary>
        public static Image DashboardEntryHistoryLarge => GetLargeImage("DashboardHistory");

        public static Image DashboardEntryHistorySmall => GetSmallImage("DashboardHistory");

        public static Image DashboardEntrySecurityAnalyzerLarge => GetLargeImage("DashboardEntrySecurityAnalyzer");

        public static Image DashboardEntrySecurityAnalyzerSmall => GetSmallImage("DashboardEntrySecurityAnalyzer");

        public static Image DashboardEntryStatesLarge => GetLargeImage("DashboardEntryStates");

        public static Image DashboardEntryStatesSmall => GetSmallImage("DashboardEntryStates");

        /// <summary>
        /// The key leaves out the trailing "Report": DashboardEntryValidityReportLarge asks
        /// GetLargeImage for "DashboardEntryValidity".
        /// </summary>
        public static Image DashboardEntryValidityReportLarge => GetLargeImage("DashboardEntryValidity");

        public static Image DashboardEntryValidityReportSmall => GetSmallImage("DashboardEntryValidity");

        public static Image DashboardEventSubscriptionConsoleLarge => GetLargeImage("DashboardEventSubscriptionConsole");

        public static Image DashboardEventSubscriptionConsoleSmall => GetSmallImage("DashboardEventSubscriptionConsole");

        public static Image DashboardEventSubscriptionLarge => GetLargeImage("DashboardEventSubscription");

        public static Image DashboardEventSubscriptionSmall => GetSmallImage("DashboardEventSubscription");

        public static Image DashboardEventViewerLarge => GetLargeImage("DashboardEventViewer");

        public static Image DashboardEventViewerSmall => GetSmallImage("DashboardEventViewer");

        public static Image DashboardExcelLarge => GetLargeImage("DashboardExcel");

        public static Image DashboardExcelSmall => GetSmallImage("DashboardExcel");

        /// <summary>
        /// The property name describes an action, but the key names a generic run icon,
        /// "DashboardRun". Any other property that sends "DashboardRun" would show the same
        /// picture.
        /// </summary>
        public static Image DashboardExecuteAgainstOpenedLarge => GetLargeImage("DashboardRun");

        public static Image DashboardExecuteAgainstOpenedSmall => GetSmallImage("DashboardRun");

        public static Image DashboardExecuteMacroLarge => GetLargeImage("DashboardExecuteMacro");

        public static Image DashboardExecuteMacroSmall => GetSmallImage("DashboardExecuteMacro");

        public static Image DashboardExitFullscreenWhiteArrowsLarge => GetLargeImage("DashboardExitFullscreenWhiteArrows");

        public static Image DashboardExitFullscreenWhiteArrowsSmall => GetSmallImage("DashboardExitFullscreenWhiteArrows");

        public static Image DashboardExitLarge => GetLargeImage("DashboardExit");

        public static Image DashboardExitSmall => GetSmallImage("DashboardExit");

        public static Image DashboardExpandAllLarge => GetLargeImage("DashboardExpandAll");

        public static Image DashboardExpandAllSmall => GetSmallImage("DashboardExpandAll");

        public static Image DashboardExpirationScheduleLarge => GetLargeImage("DashboardExpirationSchedule");

        public static Image DashboardExpirationScheduleSmall => GetSmallImage("DashboardExpirationSchedule");

        public static Image DashboardExplorerLarge => GetLargeImage("DashboardExplorer");

        public static Image DashboardExplorerSmall => GetSmallImage("DashboardExplorer");

        public static Image DashboardExportCsvLarge => GetLargeImage("DashboardExportCsv");

        public static Image DashboardExportCsvSmall => GetSmallImage("DashboardExportCsv");

        public static Image DashboardExportHostCsvLarge => GetLargeImage("DashboardExportHostCsv");

        public static Image DashboardExportHostCsvSmall => GetSmallImage("DashboardExportHostCsv");

        public static Image DashboardExportHtmlLarge => GetLargeImage("DashboardExportHtml");

        public static Image DashboardExportHtmlSmall => GetSmallImage("DashboardExportHtml");

        /// <summary>
        /// The small partner comes after the ExportRDP pair because names are ordered by character
        /// after "Export": "L" for Large sorts before "R" for RDP, which sorts before "S" for
        /// Small. Both export properties still send "DashboardExport".
        /// </summary>
        public static Image DashboardExportLarge => GetLargeImage("DashboardExport");

        public static Image DashboardExportRDPLarge => GetLargeImage("DashboardExportRDP");

        public static Image DashboardExportRDPSmall => GetSmallImage("DashboardExportRDP");

        public static Image DashboardExportSmall => GetSmallImage("DashboardExport");

        public static Image DashboardExportXlsLarge => GetLargeImage("DashboardExportXls");

        public static Image DashboardExportXlsSmall => GetSmallImage("DashboardExportXls");

        public static Image DashboardExportXmlLarge => GetLargeImage("DashboardExportXml");

        public static Image DashboardExportXmlSmall => GetSmallImage("DashboardExportXml");

        public static Image DashboardExtensionManagerLarge => GetLargeImage("DashboardExtensionManager");

        public static Image DashboardExtensionManagerSmall => GetSmallImage("DashboardExtensionManager");

        public static Image DashboardExternalLarge => GetLargeImage("DashboardExternal");

        public static Image DashboardExternalSmall => GetSmallImage("DashboardExternal");

        public static Image DashboardExtractContactLarge => GetLargeImage("DashboardExtractContact");

        public static Image DashboardExtractContactSmall => GetSmallImage("DashboardExtractContact");

        public static Image DashboardExtractCredentialsLarge => GetLargeImage("DashboardExtractCredentials");

        public static Image DashboardExtractCredentialsSmall => GetSmallImage("DashboardExtractCredentials");

        public static Image DashboardExtractInformationLarge => GetLargeImage("DashboardExtractInformation");

        public static Image DashboardExtractInformationSmall => GetSmallImage("DashboardExtractInformation");

        public static Image DashboardExtractVPNLarge => GetLargeImage("DashboardExtractVPN");

        public static Image DashboardExtractVPNSmall => GetSmallImage("DashboardExtractVPN");

        public static Image DashboardFacebookLarge => GetLargeImage("DashboardFacebook");

        public static Image DashboardFacebookSmall => GetSmallImage("DashboardFacebook");

        /// <summary>
        /// Six properties resolve to one key, "DashboardFavorites": the Favorites, FavoritesLocal
        /// and FlagFavorite pairs. Only the size differs between the members of each pair, so these
        /// six properties yield just two distinct requests, one large and one small.
        /// </summary>
        public static Image DashboardFavoritesLarge => GetLargeImage("DashboardFavorites");

        /// <summary>
        /// The Local variant has no separate artwork. It sends the same "DashboardFavorites" key as
        /// DashboardFavoritesLarge.
        /// </summary>
        public static Image DashboardFavoritesLocalLarge => GetLargeImage("DashboardFavorites");

        public static Image DashboardFavoritesLocalSmall => GetSmallImage("DashboardFavorites");

        public static Image DashboardFavoritesSmall => GetSmallImage("DashboardFavorites");

        public static Image DashboardFeaturesCheckedLarge => GetLargeImage("DashboardFeaturesChecked");

        public static Image DashboardFeaturesCheckedSmall => GetSmallImage("DashboardFeaturesChecked");

        public static Image DashboardFeaturesLarge => GetLargeImage("DashboardFeatures");

        public static Image DashboardFeaturesSmall => GetSmallImage("DashboardFeatures");

        public static Image DashboardFeedbackLarge => GetLargeImage("DashboardFeedback");

        public static Image DashboardFeedbackSmall => GetSmallImage("DashboardFeedback");

        public static Image DashboardFilterLarge => GetLargeImage("DashboardFilter");

        public static Image DashboardFilterSmall => GetSmallImage("DashboardFilter");

        public static Image DashboardFindLarge => GetLargeImage("DashboardFind");

        public static Image DashboardFindSmall => GetSmallImage("DashboardFind");

        public static Image DashboardFixSQLLoginLarge => GetLargeImage("DashboardFixSQLLogin");

        public static Image DashboardFixSQLLoginSmall => GetSmallImage("DashboardFixSQLLogin");

        /// <summary>
        /// Flagging an entry as a favourite reuses the favourites icon. The key here is the plural
        /// "DashboardFavorites", not a key matching the singular property name.
        /// </summary>
        public static Image DashboardFlagFavoriteLarge => GetLargeImage("DashboardFavorites");

        public static Image DashboardFlagFavoriteSmall => GetSmallImage("DashboardFavorites");

        /// <summary>
        /// This key is also the source for DashboardDuoSelectDeviceLarge and
        /// DashboardDuoSelectDeviceSmall, so these four properties map to two requests:
        /// "DashboardFocus" at large size and "DashboardFocus" at small size.
        /// </summary>
        public static Image DashboardFocusLarge => GetLargeImage("DashboardFocus");

        public static Image DashboardFocusSmall => GetSmallImage("DashboardFocus");

        public static Image DashboardFontsLarge => GetLargeImage("DashboardFonts");

        public static Image DashboardFooterPaneLarge => GetLargeImage("DashboardFooterPane");

        public static Image DashboardFooterPaneSmall => GetSmallImage("DashboardFooterPane");

        public static Image DashboardForumLarge => GetLargeImage("DashboardForum");

        public static Image DashboardForumSmall => GetSmallImage("DashboardForum");

        /// <summary>
        /// Forward is drawn with the right-arrow icon: DashboardForwardLarge calls
        /// GetLargeImage("DashboardRightArrow"). The down arrow, by contrast, has a property named
        /// after its own key, "DashboardDownArrow".
        /// </summary>
        public static Image DashboardForwardLarge => GetLargeImage("DashboardRightArrow");

        public static Image DashboardForwardSmall => GetSmallImage("DashboardRightArrow");

        public static Image DashboardFtpLarge => GetLargeImage("DashboardFtp");

        public static Image DashboardFtpSmall => GetSmallImage("DashboardFtp");

        public static Image DashboardFullscreenLarge => GetLargeImage("DashboardFullscreen");

        public static Image DashboardFullscreenSmall => GetSmallImage("DashboardFullscreen");

        public static Image DashboardGatewayLarge => GetLargeImage("DashboardGateway");

        public static Image DashboardGatewaySmall => GetSmallImage("DashboardGateway");

        public static Image DashboardGoOfflineLarge => GetLargeImage("DashboardGoOffline");

        public static Image DashboardGoOfflineSmall => GetSmallImage("DashboardGoOffline");

        public static Image DashboardGoogleAuthenticatorLarge => GetLargeImage("DashboardGoogleAuthenticator");

        public static Image DashboardGoogleAuthenticatorSmall => GetSmallImage("DashboardGoogleAuthenticator");

        public static Image DashboardGoogleCloudLarge => GetLargeImage("DashboardGoogleCloud");

        public static Image DashboardGoogleCloudSmall => GetSmallImage("DashboardGoogleCloud");

        public static Image DashboardGoogleDriveLarge => GetLargeImage("DashboardGoogleDrive");

        public static Image DashboardGoogleDriveSmall => GetSmallImage("DashboardGoogleDrive");

        public static Image DashboardGoOnlineLarge => GetLargeImage("DashboardGoOnline");

        public static Image DashboardGoOnlineSmall => GetSmallImage("DashboardGoOnline");

        public static Image DashboardGoToAssistLarge => GetLargeImage("DashboardGoToAssist");

        public static Image DashboardGoToAssistSmall => GetSmallImage("DashboardGoToAssist");

        /// <summary>
        /// The large and small grab accessors are split by the GrabOff pair, by the same character
        /// ordering: "GrabL" &lt; "GrabO" &lt; "GrabS". "DashboardGrab" and "DashboardGrabOff" are
        /// distinct keys for the two states.
        /// </summary>
        public static Image DashboardGrabLarge => GetLargeImage("DashboardGrab");

        public static Image DashboardGrabOffLarge => GetLargeImage("DashboardGrabOff");

        public static Image DashboardGrabOffSmall => GetSmallImage("DashboardGrabOff");

        public static Image DashboardGrabSmall => GetSmallImage("DashboardGrab");

        public static Image DashboardGroupedBarLarge => GetLargeImage("DashboardGroupedBar");

        public static Image DashboardGroupedBarSmall => GetSmallImage("DashboardGroupedBar");

        public static Image DashboardGroupedTabPaneLarge => GetLargeImage("DashboardGroupedTabPane");

        public static Image DashboardGroupedTabPaneSmall => GetSmallImage("DashboardGroupedTabPane");

        /// <summary>
        /// Groups use the folder icon: both DashboardGroupLarge and DashboardGroupSmall send
        /// "DashboardFolder", not a key containing Group. The GroupedBar and GroupedTabPane keys
        /// above are unrelated images.
        /// </summary>
        public static Image DashboardGroupLarge => GetLargeImage("DashboardFolder");

        public static Image DashboardGroupSmall => GetSmallImage("DashboardFolder");

        public static Image DashboardHashiCorpVaultLarge => GetLargeImage("DashboardHashiCorpVault");

        /// <summary>
        /// The header pane borrows the embedded icon ("DashboardEmbedded"), while the footer pane
        /// above has its own key, "DashboardFooterPane". The two panes therefore do not share
        /// artwork.
        /// </summary>
        public static Image DashboardHeaderPaneLarge => GetLargeImage("DashboardEmbedded");

        public static Image DashboardHeaderPaneSmall => GetSmallImage("DashboardEmbedded");

        public static Image DashboardHelpLarge => GetLargeImage("DashboardHelp");

        public static Image DashboardHelpSmall => GetSmallImage("DashboardHelp");

        public static Image DashboardHideLarge => GetLargeImage("DashboardHide");

        public static Image DashboardHideSmall => GetSmallImage("DashboardHide");

        /// <summary>
        /// This pair shares "DashboardHistory" with the EntryHistory pair, so an entry history
        /// button and a general history button display the same image.
        /// </summary>
        public static Image DashboardHistoryLarge => GetLargeImage("DashboardHistory");

        public static Image DashboardHistorySmall => GetSmallImage("DashboardHistory");

        /// <summary>
        /// The HomeManagement pair falls between the two Home accessors by character ordering:
        /// "HomeL" &lt; "HomeM" &lt; "HomeS". Home and HomeManagement send different keys.
        /// </summary>
        public static Image DashboardHomeLarge => GetLargeImage("DashboardHome");

        public static Image DashboardHomeManagementLarge => GetLargeImage("DashboardHomeManagement");

        public static Image DashboardHomeManagementSmall => GetSmallImage("DashboardHomeManagement");

        public static Image DashboardHomeSmall => GetSmallImage("DashboardHome");

        /// <summary>
        /// As with every accessor here, only the key string and the choice of GetLargeImage decide
        /// the result. A matching small property, if one is added, would pass the same
        /// "DashboardHorizontalLine" key to GetSmallImage.
        /// </summary>
        public static Image DashboardHorizontalLineLarge => GetLargeImage("DashboardHorizontalLine");
    }
}
