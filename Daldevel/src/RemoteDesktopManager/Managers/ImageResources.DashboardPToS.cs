/*
 * Exposes dashboard icons as static read-only properties. Each property forwards one fixed lookup
 * string to GetSmallImage, GetLargeImage or GetMediumImage, and the size suffix on the property
 * name picks which of these helpers runs. The members hold no fields and share no state, so they
 * can be read in any order. Each getter is expression-bodied, so the helper call runs again on
 * every read, and any reuse of a returned Image is up to the helper. Several properties pass the
 * same string, which makes them resolve to the same lookup name under different member names.
 */
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImageResources
    {
        /// <summary>
        /// Every member follows this shape: the string argument, not the property name, is what
        /// reaches the helper. Renaming a property leaves its lookup unchanged, but editing the
        /// string changes it. For example, reading DashboardPasteSmall calls
        /// GetSmallImage("DashboardPaste").
        /// </summary>
        public static Image DashboardPasteSmall =>
            GetSmallImage("DashboardPaste");

        /// <summary>
        /// A Large and Small pair stays in step only while both strings match. DashboardPauseLarge
        /// and DashboardPauseSmall both pass "DashboardPause", so they differ only in which helper
        /// handles the name.
        /// </summary>
        public static Image DashboardPauseLarge =>
            GetLargeImage("DashboardPause");

        public static Image DashboardPauseSmall =>
            GetSmallImage("DashboardPause");

        /// <summary>
        /// The lookup string repeats the property name without the size suffix. Most members below
        /// keep this rule, and the exceptions are marked where they occur.
        /// </summary>
        public static Image DashboardPersonalConnectionLarge =>
            GetLargeImage("DashboardPersonalConnection");

        public static Image DashboardPersonalConnectionSmall =>
            GetSmallImage("DashboardPersonalConnection");

        public static Image DashboardPhoneLarge =>
            GetLargeImage("DashboardPhone");

        public static Image DashboardPhoneSmall =>
            GetSmallImage("DashboardPhone");

        /// <summary>
        /// "DashboardPingContinuously" is a name of its own, separate from "DashboardPing" below.
        /// The continuous and single ping icons are looked up independently, so changing one string
        /// leaves the other alone.
        /// </summary>
        public static Image DashboardPingContinuouslyLarge =>
            GetLargeImage("DashboardPingContinuously");

        public static Image DashboardPingContinuouslySmall =>
            GetSmallImage("DashboardPingContinuously");

        public static Image DashboardPingLarge =>
            GetLargeImage("DashboardPing");

        public static Image DashboardPingSmall =>
            GetSmallImage("DashboardPing");

        public static Image DashboardPinLarge =>
            GetLargeImage("DashboardPin");

        public static Image DashboardPinSmall =>
            GetSmallImage("DashboardPin");

        /// <summary>
        /// Members are ordered alphabetically by property name rather than grouped in Large and
        /// Small pairs. That is why DashboardPlayListSmall comes after the DashboardPlayListNew
        /// pair.
        /// </summary>
        public static Image DashboardPlayListLarge =>
            GetLargeImage("DashboardPlayList");

        public static Image DashboardPlayListNewLarge =>
            GetLargeImage("DashboardPlayListNew");

        public static Image DashboardPlayListNewSmall =>
            GetSmallImage("DashboardPlayListNew");

        public static Image DashboardPlayListSmall =>
            GetSmallImage("DashboardPlayList");

        /// <summary>
        /// This pair passes its property stem unchanged, so the key matches the property name apart
        /// from the size suffix.
        /// </summary>
        public static Image DashboardPleasantPasswordServerLarge =>
            GetLargeImage("DashboardPleasantPasswordServer");

        public static Image DashboardPleasantPasswordServerSmall =>
            GetSmallImage("DashboardPleasantPasswordServer");

        /// <summary>
        /// The key copies the property stem letter for letter, including capitalisation.
        /// </summary>
        public static Image DashboardPMProLarge =>
            GetLargeImage("DashboardPMPro");

        public static Image DashboardPMProSmall =>
            GetSmallImage("DashboardPMPro");

        public static Image DashboardPortGeneratorLarge =>
            GetLargeImage("DashboardPortGenerator");

        public static Image DashboardPortGeneratorSmall =>
            GetSmallImage("DashboardPortGenerator");

        public static Image DashboardPortScanLarge =>
            GetLargeImage("DashboardPortScan");

        public static Image DashboardPortScanSmall =>
            GetSmallImage("DashboardPortScan");

        public static Image DashboardPowerShellLarge =>
            GetLargeImage("DashboardPowerShell");

        public static Image DashboardPowerShellSmall =>
            GetSmallImage("DashboardPowerShell");

        /// <summary>
        /// The property name differs from its key here: "Printer" in the name becomes
        /// "DashboardPrint" in the string. DashboardPrintLarge and DashboardRemotePrinterLarge pass
        /// the same string, so three Large properties resolve one name.
        /// </summary>
        public static Image DashboardPrinterLarge =>
            GetLargeImage("DashboardPrint");

        public static Image DashboardPrinterSmall =>
            GetSmallImage("DashboardPrint");

        /// <summary>
        /// This pair shares "DashboardPrint" with the Printer and RemotePrinter pairs. Changing the
        /// resource behind that name changes all six members at once, while editing only this
        /// string moves only this property.
        /// </summary>
        public static Image DashboardPrintLarge =>
            GetLargeImage("DashboardPrint");

        public static Image DashboardPrintSmall =>
            GetSmallImage("DashboardPrint");
            
        /// <summary>
        /// The key matches the property stem, so the PrivateKey icons can be found by searching for
        /// either the property name or the string.
        /// </summary>
        public static Image DashboardPrivateKeyLarge =>
            GetLargeImage("DashboardPrivateKey");

        public static Image DashboardPrivateKeySmall =>
            GetSmallImage("DashboardPrivateKey");

        public static Image DashboardPrivilegedAccountLarge =>
            GetLargeImage("DashboardPrivilegedAccount");

        public static Image DashboardPrivilegedAccountSmall =>
            GetSmallImage("DashboardPrivilegedAccount");

        public static Image DashboardProfilerLarge =>
            GetLargeImage("DashboardProfiler");

        public static Image DashboardProfilerSmall =>
            GetSmallImage("DashboardProfiler");

        public static Image DashboardPropertiesLarge =>
            GetLargeImage("DashboardProperties");

        public static Image DashboardPropertiesSmall =>
            GetSmallImage("DashboardProperties");

        /// <summary>
        /// "DashboardProxy" is also passed by the Route pair further down. Both pairs therefore
        /// resolve the same lookup name.
        /// </summary>
        public static Image DashboardProxyLarge =>
            GetLargeImage("DashboardProxy");

        /// <summary>
        /// ProxyServer is a separate key from Proxy, so the two icon sets can differ even though
        /// the names overlap.
        /// </summary>
        public static Image DashboardProxyServerLarge =>
            GetLargeImage("DashboardProxyServer");

        public static Image DashboardProxyServerSmall =>
            GetSmallImage("DashboardProxyServer");

        public static Image DashboardProxySmall =>
            GetSmallImage("DashboardProxy");
            
        public static Image DashboardPsonoLarge =>
            GetLargeImage("DashboardPsono");

        /// <summary>
        /// Passes "DashboardPasswordDepot". This member sits among the "Ps" and "Pu" names rather
        /// than in alphabetical place, but position has no effect because each getter is
        /// independent.
        /// </summary>
        public static Image DashboardPasswordDepotLarge =>
            GetLargeImage("DashboardPasswordDepot");

        /// <summary>
        /// The "Manager" part of the property name is dropped from the key. Both PuttyManager
        /// getters pass "DashboardPutty".
        /// </summary>
        public static Image DashboardPuttyManagerLarge =>
            GetLargeImage("DashboardPutty");

        public static Image DashboardPuttyManagerSmall =>
            GetSmallImage("DashboardPutty");

        /// <summary>
        /// The key shares no letters with the property name: both PVM getters pass
        /// "DashboardVault". Go by the string when tracing which resource a member loads.
        /// </summary>
        public static Image DashboardPVMLarge =>
            GetLargeImage("DashboardVault");

        public static Image DashboardPVMSmall =>
            GetSmallImage("DashboardVault");

        public static Image DashboardQuickConnectLarge =>
            GetLargeImage("DashboardQuickConnect");

        public static Image DashboardQuickConnectSmall =>
            GetSmallImage("DashboardQuickConnect");

        public static Image DashboardRadiusLarge =>
            GetLargeImage("DashboardRadius");

        public static Image DashboardRDCommanderLarge =>
            GetLargeImage("DashboardRDCommander");

        public static Image DashboardRDCommanderSmall =>
            GetSmallImage("DashboardRDCommander");

        /// <summary>
        /// "DashboardRDMA", "DashboardRDM" and "DashboardRDMO" are three separate strings, each
        /// passed as given. Their shared prefix matters only in the property names, not in what
        /// reaches the helper.
        /// </summary>
        public static Image DashboardRDMALarge =>
            GetLargeImage("DashboardRDMA");

        public static Image DashboardRDMASmall =>
            GetSmallImage("DashboardRDMA");
            
        public static Image DashboardRDMLarge =>
            GetLargeImage("DashboardRDM");

        /// <summary>
        /// The RDMOBackup members use keys that keep the "RDMO" part, except for the BackupHistory
        /// pair just below.
        /// </summary>
        public static Image DashboardRDMOBackupExecuteLarge =>
            GetLargeImage("DashboardRDMOBackupExecute");
        
        public static Image DashboardRDMOBackupExecuteSmall =>
            GetSmallImage("DashboardRDMOBackupExecute");
        
        /// <summary>
        /// This member drops "RDMO" from its key and passes "DashboardBackupHistory". The
        /// ServerBackup pair further down passes the same string.
        /// </summary>
        public static Image DashboardRDMOBackupHistoryLarge =>
            GetLargeImage("DashboardBackupHistory");
        
        public static Image DashboardRDMOBackupHistorySmall =>
            GetSmallImage("DashboardBackupHistory");
        
        public static Image DashboardRDMOBackupInfoLarge =>
            GetLargeImage("DashboardRDMOBackupInfo");
        
        public static Image DashboardRDMOBackupInfoSmall =>
            GetSmallImage("DashboardRDMOBackupInfo");
        
        /// <summary>
        /// The base RDMOBackup pair falls between Info and Restore because the ordering is
        /// alphabetical by property name, not by feature.
        /// </summary>
        public static Image DashboardRDMOBackupLarge =>
            GetLargeImage("DashboardRDMOBackup");
        
        public static Image DashboardRDMOBackupRestoreLarge =>
            GetLargeImage("DashboardRDMOBackupRestore");
        
        public static Image DashboardRDMOBackupRestoreSmall =>
            GetSmallImage("DashboardRDMOBackupRestore");
        
        public static Image DashboardRDMOBackupSmall =>
            GetSmallImage("DashboardRDMOBackup");
        
        public static Image DashboardRDMOLarge =>
            GetLargeImage("DashboardRDMO");
        
        public static Image DashboardRDMOSmall =>
            GetSmallImage("DashboardRDMO");

        public static Image DashboardRDMSmall =>
            GetSmallImage("DashboardRDM");

        public static Image DashboardRDPLarge =>
            GetLargeImage("DashboardRDP");

        public static Image DashboardRDPSmall =>
            GetSmallImage("DashboardRDP");
            
        public static Image DashboardReconnectLarge =>
            GetLargeImage("DashboardReconnect");

        /// <summary>
        /// GetMediumImage is a third size helper. Among these members it is used only for
        /// Reconnect, Refresh, Run, Save and Search, so each of those names has Large, Medium and
        /// Small accessors.
        /// </summary>
        public static Image DashboardReconnectMedium =>
            GetMediumImage("DashboardReconnect");

        public static Image DashboardReconnectSmall =>
            GetSmallImage("DashboardReconnect");

        public static Image DashboardRecordLarge =>
            GetLargeImage("DashboardRecord");

        public static Image DashboardRecordSmall =>
            GetSmallImage("DashboardRecord");

        public static Image DashboardRecordStartLarge =>
            GetLargeImage("DashboardRecordStart");

        public static Image DashboardRecordStartSmall =>
            GetSmallImage("DashboardRecordStart");

        public static Image DashboardRecordStopLarge =>
            GetLargeImage("DashboardRecordStop");

        public static Image DashboardRecordStopSmall =>
            GetSmallImage("DashboardRecordStop");

        /// <summary>
        /// RefactorParent and RefactorUnParent pass their own keys, unlike the RefactorTemplate and
        /// RefactorType pairs that follow.
        /// </summary>
        public static Image DashboardRefactorParentLarge =>
            GetLargeImage("DashboardRefactorParent");

        public static Image DashboardRefactorParentSmall =>
            GetSmallImage("DashboardRefactorParent");

        /// <summary>
        /// The "Refactor" prefix is dropped from the key. Both getters pass "DashboardTemplate".
        /// </summary>
        public static Image DashboardRefactorTemplateLarge =>
            GetLargeImage("DashboardTemplate");

        public static Image DashboardRefactorTemplateSmall =>
            GetSmallImage("DashboardTemplate");

        /// <summary>
        /// Refactoring a type reuses the session icon. "DashboardSession" is also passed by the
        /// DashboardSessionLarge and DashboardSessionSmall members near the end.
        /// </summary>
        public static Image DashboardRefactorTypeLarge =>
            GetLargeImage("DashboardSession");

        public static Image DashboardRefactorTypeSmall =>
            GetSmallImage("DashboardSession");

        public static Image DashboardRefactorUnParentLarge =>
            GetLargeImage("DashboardRefactorUnParent");

        public static Image DashboardRefactorUnParentSmall =>
            GetSmallImage("DashboardRefactorUnParent");

        public static Image DashboardRefreshLarge =>
            GetLargeImage("DashboardRefresh");

        /// <summary>
        /// This is the medium-size member of the Refresh set. It passes the same "DashboardRefresh"
        /// string as its Large and Small siblings.
        /// </summary>
        public static Image DashboardRefreshMedium =>
            GetMediumImage("DashboardRefresh");

        public static Image DashboardRefreshSmall =>
            GetSmallImage("DashboardRefresh");

        /// <summary>
        /// The key matches the property stem. No other member passes "DashboardRegisterVersion".
        /// </summary>
        public static Image DashboardRegisterVersionLarge =>
            GetLargeImage("DashboardRegisterVersion");

        public static Image DashboardRegisterVersionSmall =>
            GetSmallImage("DashboardRegisterVersion");

        public static Image DashboardRemoteAppManagerLarge =>
            GetLargeImage("DashboardRemoteAppManager");

        public static Image DashboardRemoteAppManagerSmall =>
            GetSmallImage("DashboardRemoteAppManager");

        /// <summary>
        /// The "Remote" properties mostly map to a shorter shared key. This pair passes
        /// "DashboardEventViewer" rather than anything containing "RemoteEvent".
        /// </summary>
        public static Image DashboardRemoteEventLarge =>
            GetLargeImage("DashboardEventViewer");

        public static Image DashboardRemoteEventSmall =>
            GetSmallImage("DashboardEventViewer");

        /// <summary>
        /// RemotePrinter joins Print and Printer on "DashboardPrint", making it the third pair to
        /// resolve that name.
        /// </summary>
        public static Image DashboardRemotePrinterLarge =>
            GetLargeImage("DashboardPrint");

        public static Image DashboardRemotePrinterSmall =>
            GetSmallImage("DashboardPrint");

        /// <summary>
        /// Both getters pass "DashboardProcess", dropping the "Remote" prefix from the key.
        /// </summary>
        public static Image DashboardRemoteProcessLarge =>
            GetLargeImage("DashboardProcess");

        public static Image DashboardRemoteProcessSmall =>
            GetSmallImage("DashboardProcess");

        /// <summary>
        /// The key describes a different concept from the property name. Both RemoteProgram getters
        /// pass "DashboardCommandLine".
        /// </summary>
        public static Image DashboardRemoteProgramLarge =>
            GetLargeImage("DashboardCommandLine");

        public static Image DashboardRemoteProgramSmall =>
            GetSmallImage("DashboardCommandLine");

        /// <summary>
        /// Both getters pass "DashboardRegistry", dropping "Remote" from the key.
        /// </summary>
        public static Image DashboardRemoteRegistryLarge =>
            GetLargeImage("DashboardRegistry");

        public static Image DashboardRemoteRegistrySmall =>
            GetSmallImage("DashboardRegistry");

        /// <summary>
        /// Passes "DashboardServices", the same string as the DashboardServices pair below. Remote
        /// service entries and local service entries therefore resolve one lookup name.
        /// </summary>
        public static Image DashboardRemoteServiceLarge =>
            GetLargeImage("DashboardServices");

        public static Image DashboardRemoteServiceSmall =>
            GetSmallImage("DashboardServices");

        /// <summary>
        /// Both getters pass "DashboardShare", dropping "Remote" from the key.
        /// </summary>
        public static Image DashboardRemoteShareLarge =>
            GetLargeImage("DashboardShare");

        public static Image DashboardRemoteShareSmall =>
            GetSmallImage("DashboardShare");
            
        public static Image DashboardRenameLarge =>
            GetLargeImage("DashboardRename");

        public static Image DashboardRenameSmall =>
            GetSmallImage("DashboardRename");

        /// <summary>
        /// The words are reordered in the key, and "Snapshot" in the name becomes "Screenshot" in
        /// the string: the key is "DashboardScreenshotRename".
        /// </summary>
        public static Image DashboardRenameSnapshotLarge =>
            GetLargeImage("DashboardScreenshotRename");

        public static Image DashboardRenameSnapshotSmall =>
            GetSmallImage("DashboardScreenshotRename");

        /// <summary>
        /// The Reorder pair passes its stem unchanged, with one string shared by both sizes.
        /// </summary>
        public static Image DashboardReorderLarge =>
            GetLargeImage("DashboardReorder");

        public static Image DashboardReorderSmall =>
            GetSmallImage("DashboardReorder");

        public static Image DashboardReportLarge =>
            GetLargeImage("DashboardReport");

        public static Image DashboardReportSmall =>
            GetSmallImage("DashboardReport");

        public static Image DashboardRepositoryLarge =>
            GetLargeImage("DashboardRepository");

        public static Image DashboardRepositorySmall =>
            GetSmallImage("DashboardRepository");

        public static Image DashboardResetLayoutLarge =>
            GetLargeImage("DashboardResetLayout");

        public static Image DashboardResetLayoutSmall =>
            GetSmallImage("DashboardResetLayout");

        public static Image DashboardResetPasswordLarge =>
            GetLargeImage("DashboardResetPassword");

        public static Image DashboardResetPasswordSmall =>
            GetSmallImage("DashboardResetPassword");

        public static Image DashboardResetServerCacheLarge =>
            GetLargeImage("DashboardResetServerCache");

        public static Image DashboardResetServerCacheSmall =>
            GetSmallImage("DashboardResetServerCache");

        public static Image DashboardResetTerminalLarge =>
            GetLargeImage("DashboardResetTerminal");

        public static Image DashboardResetTerminalSmall =>
            GetSmallImage("DashboardResetTerminal");

        /// <summary>
        /// DashboardRestartLarge and DashboardRestartServiceLarge both pass "DashboardRestart".
        /// Across the two sizes, four members resolve that one name.
        /// </summary>
        public static Image DashboardRestartLarge =>
            GetLargeImage("DashboardRestart");

        public static Image DashboardRestartServiceLarge =>
            GetLargeImage("DashboardRestart");

        public static Image DashboardRestartServiceSmall =>
            GetSmallImage("DashboardRestart");

        public static Image DashboardRestartSmall =>
            GetSmallImage("DashboardRestart");

        /// <summary>
        /// This follows the same scheme as RenameSnapshot: the key is "DashboardScreenshotRestore",
        /// not a "Snapshot" string.
        /// </summary>
        public static Image DashboardRestoreSnapshotLarge =>
            GetLargeImage("DashboardScreenshotRestore");

        public static Image DashboardRestoreSnapshotSmall =>
            GetSmallImage("DashboardScreenshotRestore");

        public static Image DashboardRevertLarge =>
            GetLargeImage("DashboardRevert");

        public static Image DashboardRevertSmall =>
            GetSmallImage("DashboardRevert");

        /// <summary>
        /// The RightArrow pair passes its own stem, so both sizes resolve the same name.
        /// </summary>
        public static Image DashboardRightArrowLarge =>
            GetLargeImage("DashboardRightArrow");

        public static Image DashboardRightArrowSmall =>
            GetSmallImage("DashboardRightArrow");

        public static Image DashboardRoboFormLarge =>
            GetLargeImage("DashboardRoboForm");

        public static Image DashboardRoboFormSmall =>
            GetSmallImage("DashboardRoboForm");

        public static Image DashboardRolesLarge =>
            GetLargeImage("DashboardRoles");

        public static Image DashboardRolesSmall =>
            GetSmallImage("DashboardRoles");
            
        public static Image DashboardRootLarge =>
            GetLargeImage("DashboardRoot");

        public static Image DashboardRootSmall =>
            GetSmallImage("DashboardRoot");
            
        /// <summary>
        /// Route reuses the proxy icon by passing "DashboardProxy". Changing the Proxy resource
        /// therefore changes these two members as well.
        /// </summary>
        public static Image DashboardRouteLarge =>
            GetLargeImage("DashboardProxy");

        public static Image DashboardRouteSmall =>
            GetSmallImage("DashboardProxy");

        public static Image DashboardRoyalTSLarge =>
            GetLargeImage("DashboardRoyalTS");

        public static Image DashboardRoyalTSSmall =>
            GetSmallImage("DashboardRoyalTS");
            
        /// <summary>
        /// The key keeps the exact capitalisation of the property stem, "DashboardRSASecurID".
        /// </summary>
        public static Image DashboardRSASecurIDLarge =>
            GetLargeImage("DashboardRSASecurID");

        public static Image DashboardRSASecurIDSmall =>
            GetSmallImage("DashboardRSASecurID");

        public static Image DashboardRSSLarge =>
            GetLargeImage("DashboardRSS");

        public static Image DashboardRSSSmall =>
            GetSmallImage("DashboardRSS");

        public static Image DashboardRunLarge =>
            GetLargeImage("DashboardRun");

        /// <summary>
        /// This is the medium-size member of the Run set, alongside its Large and Small siblings
        /// using "DashboardRun".
        /// </summary>
        public static Image DashboardRunMedium =>
            GetMediumImage("DashboardRun");

        public static Image DashboardRunSmall =>
            GetSmallImage("DashboardRun");

        public static Image DashboardRustDeskLarge =>
            GetLargeImage("DashboardRustDesk");

        public static Image DashboardRustDeskSmall =>
            GetSmallImage("DashboardRustDesk");

        /// <summary>
        /// The key "DashboardS3" contains a digit and matches the property stem exactly.
        /// </summary>
        public static Image DashboardS3Large =>
            GetLargeImage("DashboardS3");

        public static Image DashboardS3Small =>
            GetSmallImage("DashboardS3");

        public static Image DashboardSaveAsLarge =>
            GetLargeImage("DashboardSaveAs");

        public static Image DashboardSaveAsSmall =>
            GetSmallImage("DashboardSaveAs");

        /// <summary>
        /// SaveAsTemplate is a separate key from SaveAs and Save. The three Save families resolve
        /// different names despite the shared prefix.
        /// </summary>
        public static Image DashboardSaveAsTemplateLarge =>
            GetLargeImage("DashboardSaveAsTemplate");

        public static Image DashboardSaveAsTemplateSmall =>
            GetSmallImage("DashboardSaveAsTemplate");

        public static Image DashboardSaveLarge =>
            GetLargeImage("DashboardSave");

        /// <summary>
        /// This is the medium-size member of the Save set. All three Save sizes pass
        /// "DashboardSave".
        /// </summary>
        public static Image DashboardSaveMedium =>
            GetMediumImage("DashboardSave");

        public static Image DashboardSaveSmall =>
            GetSmallImage("DashboardSave");

        /// <summary>
        /// Unlike the Rename and Restore snapshot members, this pair keeps "Snapshot" in its key,
        /// passing "DashboardSaveSnapshot" rather than a Screenshot string. Changing one naming
        /// scheme does not carry over to the other.
        /// </summary>
        public static Image DashboardSaveSnapshotLarge =>
            GetLargeImage("DashboardSaveSnapshot");

        public static Image DashboardSaveSnapshotSmall =>
            GetSmallImage("DashboardSaveSnapshot");

        public static Image DashboardScreenConnectLarge =>
            GetLargeImage("DashboardScreenConnect");

        public static Image DashboardScreenConnectSmall =>
            GetSmallImage("DashboardScreenConnect");

        /// <summary>
        /// The Screenshot family uses distinct keys for Clipboard, Open, Save and the base icon,
        /// each passed as written.
        /// </summary>
        public static Image DashboardScreenshotClipboardLarge =>
            GetLargeImage("DashboardScreenshotClipboard");

        public static Image DashboardScreenshotClipboardSmall =>
            GetSmallImage("DashboardScreenshotClipboard");

        public static Image DashboardScreenshotLarge =>
            GetLargeImage("DashboardScreenshot");

        public static Image DashboardScreenshotOpenLarge =>
            GetLargeImage("DashboardScreenshotOpen");

        public static Image DashboardScreenshotOpenSmall =>
            GetSmallImage("DashboardScreenshotOpen");

        public static Image DashboardScreenshotSaveLarge =>
            GetLargeImage("DashboardScreenshotSave");

        public static Image DashboardScreenshotSaveSmall =>
            GetSmallImage("DashboardScreenshotSave");

        /// <summary>
        /// The base Screenshot Small accessor comes after the Open and Save pairs because of
        /// alphabetical ordering. It still passes "DashboardScreenshot", the same string as
        /// DashboardScreenshotLarge.
        /// </summary>
        public static Image DashboardScreenshotSmall =>
            GetSmallImage("DashboardScreenshot");

        public static Image DashboardSearchLarge =>
            GetLargeImage("DashboardSearch");

        /// <summary>
        /// This is the medium-size member of the Search set. The Large, Medium and Small accessors
        /// all use "DashboardSearch".
        /// </summary>
        public static Image DashboardSearchMedium =>
            GetMediumImage("DashboardSearch");

        public static Image DashboardSearchSmall =>
            GetSmallImage("DashboardSearch");

        public static Image DashboardSecretServerLarge =>
            GetLargeImage("DashboardSecretServer");

        public static Image DashboardSecretServerSmall =>
            GetSmallImage("DashboardSecretServer");

        /// <summary>
        /// SecurityProvider is separate from Security. The base Security Small accessor follows the
        /// SecurityProvider pair because of alphabetical ordering.
        /// </summary>
        public static Image DashboardSecurityLarge =>
            GetLargeImage("DashboardSecurity");

        public static Image DashboardSecurityProviderLarge =>
            GetLargeImage("DashboardSecurityProvider");

        public static Image DashboardSecurityProviderSmall =>
            GetSmallImage("DashboardSecurityProvider");

        public static Image DashboardSecuritySmall =>
            GetSmallImage("DashboardSecurity");

        /// <summary>
        /// The SelectAll, SelectInvert and SelectNone pairs each pass their own stem, so each
        /// selection action resolves its own name.
        /// </summary>
        public static Image DashboardSelectAllLarge =>
            GetLargeImage("DashboardSelectAll");

        public static Image DashboardSelectAllSmall =>
            GetSmallImage("DashboardSelectAll");

        public static Image DashboardSelectInvertLarge =>
            GetLargeImage("DashboardSelectInvert");

        public static Image DashboardSelectInvertSmall =>
            GetSmallImage("DashboardSelectInvert");

        public static Image DashboardSelectNoneLarge =>
            GetLargeImage("DashboardSelectNone");

        public static Image DashboardSelectNoneSmall =>
            GetSmallImage("DashboardSelectNone");

        public static Image DashboardSendMessageLarge =>
            GetLargeImage("DashboardSendMessage");

        public static Image DashboardSendMessageSmall =>
            GetSmallImage("DashboardSendMessage");

        /// <summary>
        /// ServerBackup passes "DashboardBackupHistory", the same string as the RDMOBackupHistory
        /// pair.
        /// </summary>
        public static Image DashboardServerBackupLarge =>
            GetLargeImage("DashboardBackupHistory");

        public static Image DashboardServerBackupSmall =>
            GetSmallImage("DashboardBackupHistory");

        public static Image DashboardServerLarge =>
            GetLargeImage("DashboardServer");

        /// <summary>
        /// ServerLog uses its own key, unlike ServerBackup. The base Server Small accessor follows
        /// this pair because of alphabetical ordering.
        /// </summary>
        public static Image DashboardServerLogLarge =>
            GetLargeImage("DashboardServerLog");

        public static Image DashboardServerLogSmall =>
            GetSmallImage("DashboardServerLog");

        public static Image DashboardServerSmall =>
            GetSmallImage("DashboardServer");

        /// <summary>
        /// This pair's "DashboardServices" key is also passed by the RemoteService pair, so the two
        /// pairs resolve the same name.
        /// </summary>
        public static Image DashboardServicesLarge =>
            GetLargeImage("DashboardServices");

        public static Image DashboardServicesSmall =>
            GetSmallImage("DashboardServices");
            
        /// <summary>
        /// The RefactorType pair passes this same "DashboardSession" key.
        /// </summary>
        public static Image DashboardSessionLarge =>
            GetLargeImage("DashboardSession");

        public static Image DashboardSessionSmall =>
            GetSmallImage("DashboardSession");

        /// <summary>
        /// SessionTool is a distinct key from Session, so the two can resolve different images.
        /// </summary>
        public static Image DashboardSessionToolLarge =>
            GetLargeImage("DashboardSessionTool");

        public static Image DashboardSessionToolSmall =>
            GetSmallImage("DashboardSessionTool");

        /// <summary>
        /// The key does not mention the action: both SetAsDefault getters pass "DashboardSuccess".
        /// </summary>
        public static Image DashboardSetAsDefaultLarge =>
            GetLargeImage("DashboardSuccess");

        public static Image DashboardSetAsDefaultSmall =>
            GetSmallImage("DashboardSuccess");

        /// <summary>
        /// The list ends with the Large accessor for "DashboardSFtp". Like every member here, it
        /// only forwards its string to the size helper.
        /// </summary>
        public static Image DashboardSFtpLarge =>
            GetLargeImage("DashboardSFtp");
    }
}
