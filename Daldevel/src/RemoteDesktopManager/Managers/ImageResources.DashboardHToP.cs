/*
 * Gives the dashboard icons as static read-only properties of the partial ImageResources class.
 * The properties run alphabetically from DashboardHorizontalLine to DashboardPaste. Each getter
 * passes a fixed string key to one of three size-specific lookups: GetSmallImage, GetMediumImage
 * or GetLargeImage. No field or shared state is kept by these members, and nothing needs to be
 * called first. Most keys are the property name without its size suffix. Some properties pass
 * another icon's key instead, so two differently named properties can resolve to the same image.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers;

public static partial class ImageResources
{
	/// <summary>
	/// Each getter has no backing field and calls its lookup again on every read. Whether a read
	/// reuses an existing Image or produces a new one is therefore decided wholly by the lookup
	/// method. The key is a plain string, so a misspelling compiles cleanly and only shows up when
	/// the lookup runs. DashboardHorizontalLine is exposed only in the small size: no property here
	/// sends this key to GetLargeImage.
	/// </summary>
	public static Image DashboardHorizontalLineSmall { get { return GetSmallImage("DashboardHorizontalLine"); } }
	/// <summary>
	/// This shows the usual naming rule. DashboardHostAvailableLarge drops its "Large" suffix to
	/// get the key "DashboardHostAvailable", and DashboardHostAvailableSmall drops "Small" to get
	/// the same key. The size comes from which lookup method is called, not from the key.
	/// </summary>
	public static Image DashboardHostAvailableLarge { get { return GetLargeImage("DashboardHostAvailable"); } }
	public static Image DashboardHostAvailableSmall { get { return GetSmallImage("DashboardHostAvailable"); } }
	public static Image DashboardHostTagLarge { get { return GetLargeImage("DashboardHostTag"); } }
	public static Image DashboardHostTagSmall { get { return GetSmallImage("DashboardHostTag"); } }
	public static Image DashboardHostUnavailableLarge { get { return GetLargeImage("DashboardHostUnavailable"); } }
	public static Image DashboardHostUnavailableSmall { get { return GetSmallImage("DashboardHostUnavailable"); } }
	/// <summary>
	/// DashboardHtml has only a large property. The same is true of DashboardHubPersonal,
	/// DashboardHudu, DashboardImage, DashboardITGlue, DashboardITPortal, DashboardKaspersky, the
	/// two Migrate icons, DashboardMouse, DashboardOTP, DashboardPam, DashboardPasswordList and
	/// DashboardPaste. A small variant would need a new property calling GetSmallImage with the
	/// same key.
	/// </summary>
	public static Image DashboardHtmlLarge { get { return GetLargeImage("DashboardHtml"); } }
	/// <summary>
	/// DashboardHubLarge and DashboardHubSmall share the key "DashboardHub".
	/// DashboardHubPersonalLarge uses a separate key that has no small counterpart here.
	/// </summary>
	public static Image DashboardHubLarge { get { return GetLargeImage("DashboardHub"); } }
	public static Image DashboardHubPersonalLarge { get { return GetLargeImage("DashboardHubPersonal"); } }
	public static Image DashboardHubSmall { get { return GetSmallImage("DashboardHub"); } }
	public static Image DashboardHuduLarge { get { return GetLargeImage("DashboardHudu"); } }
	public static Image DashboardHyperVConsoleLarge { get { return GetLargeImage("DashboardHyperVConsole"); } }
	public static Image DashboardHyperVConsoleSmall { get { return GetSmallImage("DashboardHyperVConsole"); } }
	public static Image DashboardHyperVLarge { get { return GetLargeImage("DashboardHyperV"); } }
	public static Image DashboardHyperVSmall { get { return GetSmallImage("DashboardHyperV"); } }
	/// <summary>
	/// The key is spelled "DashboardiCloud", with a lowercase i, while the property name is
	/// capitalised as ICloud. So this key cannot be obtained by stripping the suffix from the
	/// property name, and a rename of the property must leave the string as it is.
	/// </summary>
	public static Image DashboardICloudLarge { get { return GetLargeImage("DashboardiCloud"); } }
	public static Image DashboardICloudSmall { get { return GetSmallImage("DashboardiCloud"); } }
	public static Image DashboardImageLarge { get { return GetLargeImage("DashboardImage"); } }
	public static Image DashboardImportComputerLarge { get { return GetLargeImage("DashboardImportComputer"); } }
	public static Image DashboardImportComputerSmall { get { return GetSmallImage("DashboardImportComputer"); } }
	public static Image DashboardImportHostCsvLarge { get { return GetLargeImage("DashboardImportHostCsv"); } }
	public static Image DashboardImportHostCsvSmall { get { return GetSmallImage("DashboardImportHostCsv"); } }
	/// <summary>
	/// DashboardImportLarge and DashboardImportSmall both use "DashboardImport", even though the
	/// small one is listed after the Import RDP pair rather than beside it.
	/// </summary>
	public static Image DashboardImportLarge { get { return GetLargeImage("DashboardImport"); } }
	public static Image DashboardImportNetworkScanLarge { get { return GetLargeImage("DashboardImportNetworkScan"); } }
	public static Image DashboardImportNetworkScanSmall { get { return GetSmallImage("DashboardImportNetworkScan"); } }
	public static Image DashboardImportRDPLarge { get { return GetLargeImage("DashboardImportRDP"); } }
	public static Image DashboardImportRDPSmall { get { return GetSmallImage("DashboardImportRDP"); } }
	public static Image DashboardImportSmall { get { return GetSmallImage("DashboardImport"); } }
	public static Image DashboardImportSpiceworksLarge { get { return GetLargeImage("DashboardImportSpiceworks"); } }
	public static Image DashboardImportSpiceworksSmall { get { return GetSmallImage("DashboardImportSpiceworks"); } }
	public static Image DashboardInformationLarge { get { return GetLargeImage("DashboardInformation"); } }
	public static Image DashboardInformationSmall { get { return GetSmallImage("DashboardInformation"); } }
	public static Image DashboardInsertLogCommentLarge { get { return GetLargeImage("DashboardInsertLogComment"); } }
	public static Image DashboardInsertLogCommentSmall { get { return GetSmallImage("DashboardInsertLogComment"); } }
	public static Image DashboardIntelAMTLarge { get { return GetLargeImage("DashboardIntelAMT"); } }
	public static Image DashboardIntelAMTSmall { get { return GetSmallImage("DashboardIntelAMT"); } }
	public static Image DashboardInventoryExportLarge { get { return GetLargeImage("DashboardInventoryExport"); } }
	public static Image DashboardInventoryExportSmall { get { return GetSmallImage("DashboardInventoryExport"); } }
	public static Image DashboardInventoryImportLarge { get { return GetLargeImage("DashboardInventoryImport"); } }
	public static Image DashboardInventoryImportSmall { get { return GetSmallImage("DashboardInventoryImport"); } }
	public static Image DashboardInventoryReportLarge { get { return GetLargeImage("DashboardInventoryReport"); } }
	public static Image DashboardInventoryReportSmall { get { return GetSmallImage("DashboardInventoryReport"); } }
	public static Image DashboardITGlueLarge { get { return GetLargeImage("DashboardITGlue"); } }
	public static Image DashboardITPortalLarge { get { return GetLargeImage("DashboardITPortal"); } }
	public static Image DashboardJumpLarge { get { return GetLargeImage("DashboardJump"); } }
	public static Image DashboardJumpSmall { get { return GetSmallImage("DashboardJump"); } }
	public static Image DashboardKasperskyLarge { get { return GetLargeImage("DashboardKaspersky"); } }
	public static Image DashboardKeepassLarge { get { return GetLargeImage("DashboardKeepass"); } }
	public static Image DashboardKeepassSmall { get { return GetSmallImage("DashboardKeepass"); } }
	public static Image DashboardKeeperLarge { get { return GetLargeImage("DashboardKeeper"); } }
	public static Image DashboardKeeperSmall { get { return GetSmallImage("DashboardKeeper"); } }
	/// <summary>
	/// Both KeepTab properties pass the key "DashboardPin", not "DashboardKeepTab". They return
	/// whatever the lookup yields for that key at the given size.
	/// </summary>
	public static Image DashboardKeepTabLarge { get { return GetLargeImage("DashboardPin"); } }
	public static Image DashboardKeepTabSmall { get { return GetSmallImage("DashboardPin"); } }
	public static Image DashboardKeyAgentManagerLarge { get { return GetLargeImage("DashboardKeyAgentManager"); } }
	public static Image DashboardKeyAgentManagerSmall { get { return GetSmallImage("DashboardKeyAgentManager"); } }
	public static Image DashboardKeyboardArrowKeysLarge { get { return GetLargeImage("DashboardKeyboardArrowKeys"); } }
	public static Image DashboardKeyboardArrowKeysSmall { get { return GetSmallImage("DashboardKeyboardArrowKeys"); } }
	public static Image DashboardKeyboardBackspaceLarge { get { return GetLargeImage("DashboardKeyboardBackspace"); } }
	public static Image DashboardKeyboardBackspaceSmall { get { return GetSmallImage("DashboardKeyboardBackspace"); } }
	/// <summary>
	/// DashboardKeyboardLarge and DashboardKeyboardSmall, listed further down, use
	/// "DashboardKeyboard". The KeyboardRedirect pair directly below passes the same key, so the
	/// two pairs resolve to the same image at each size.
	/// </summary>
	public static Image DashboardKeyboardLarge { get { return GetLargeImage("DashboardKeyboard"); } }
	/// <summary>
	/// The KeyboardRedirect properties have no key of their own. Any change to the image stored
	/// under "DashboardKeyboard" also changes what these two properties return.
	/// </summary>
	public static Image DashboardKeyboardRedirectLarge { get { return GetLargeImage("DashboardKeyboard"); } }
	public static Image DashboardKeyboardRedirectSmall { get { return GetSmallImage("DashboardKeyboard"); } }
	public static Image DashboardKeyboardRedoLarge { get { return GetLargeImage("DashboardKeyboardRedo"); } }
	public static Image DashboardKeyboardRedoSmall { get { return GetSmallImage("DashboardKeyboardRedo"); } }
	public static Image DashboardKeyboardReturnLarge { get { return GetLargeImage("DashboardKeyboardReturn"); } }
	public static Image DashboardKeyboardReturnSmall { get { return GetSmallImage("DashboardKeyboardReturn"); } }
	public static Image DashboardKeyboardSmall { get { return GetSmallImage("DashboardKeyboard"); } }
	public static Image DashboardKeyboardUndoLarge { get { return GetLargeImage("DashboardKeyboardUndo"); } }
	public static Image DashboardKeyboardUndoSmall { get { return GetSmallImage("DashboardKeyboardUndo"); } }
	public static Image DashboardKeyboardWindowsMenuLarge { get { return GetLargeImage("DashboardKeyboardWindowsMenu"); } }
	public static Image DashboardKeyboardWindowsMenuSmall { get { return GetSmallImage("DashboardKeyboardWindowsMenu"); } }
	public static Image DashboardLastPassLarge { get { return GetLargeImage("DashboardLastPass"); } }
	public static Image DashboardLastPassSmall { get { return GetSmallImage("DashboardLastPass"); } }
	public static Image DashboardLayoutLarge { get { return GetLargeImage("DashboardLayout"); } }
	public static Image DashboardLayoutSmall { get { return GetSmallImage("DashboardLayout"); } }
	public static Image DashboardLeftArrowLarge { get { return GetLargeImage("DashboardLeftArrow"); } }
	public static Image DashboardLeftArrowSmall { get { return GetSmallImage("DashboardLeftArrow"); } }
	public static Image DashboardLinkedinLarge { get { return GetLargeImage("DashboardLinkedin"); } }
	public static Image DashboardLinkedinSmall { get { return GetSmallImage("DashboardLinkedin"); } }
	public static Image DashboardListSessionLarge { get { return GetLargeImage("DashboardListSession"); } }
	public static Image DashboardListSessionSmall { get { return GetSmallImage("DashboardListSession"); } }
	public static Image DashboardLocalLogLarge { get { return GetLargeImage("DashboardLocalLog"); } }
	public static Image DashboardLocalLogSmall { get { return GetSmallImage("DashboardLocalLog"); } }
	public static Image DashboardLocalSpecificLarge { get { return GetLargeImage("DashboardLocalSpecific"); } }
	public static Image DashboardLocalSpecificSmall { get { return GetSmallImage("DashboardLocalSpecific"); } }
	/// <summary>
	/// LockEdit passes "DashboardLock", the same key as the DashboardLockLarge and
	/// DashboardLockSmall pair below. The lock icon and the lock-edit icon therefore resolve to the
	/// same image at each size.
	/// </summary>
	public static Image DashboardLockEditLarge { get { return GetLargeImage("DashboardLock"); } }
	public static Image DashboardLockEditSmall { get { return GetSmallImage("DashboardLock"); } }
	public static Image DashboardLockLarge { get { return GetLargeImage("DashboardLock"); } }
	public static Image DashboardLockSmall { get { return GetSmallImage("DashboardLock"); } }
	public static Image DashboardLoginLarge { get { return GetLargeImage("DashboardLogin"); } }
	public static Image DashboardLoginSmall { get { return GetSmallImage("DashboardLogin"); } }
	/// <summary>
	/// DashboardLogLarge and DashboardLogSmall share "DashboardLog". They are separated by the
	/// LogOff pair, which has its own key.
	/// </summary>
	public static Image DashboardLogLarge { get { return GetLargeImage("DashboardLog"); } }
	public static Image DashboardLogOffLarge { get { return GetLargeImage("DashboardLogOff"); } }
	public static Image DashboardLogOffSmall { get { return GetSmallImage("DashboardLogOff"); } }
	public static Image DashboardLogSmall { get { return GetSmallImage("DashboardLog"); } }
	public static Image DashboardMacroLarge { get { return GetLargeImage("DashboardMacro"); } }
	public static Image DashboardMacroManagerLarge { get { return GetLargeImage("DashboardMacroManager"); } }
	public static Image DashboardMacroManagerSmall { get { return GetSmallImage("DashboardMacroManager"); } }
	/// <summary>
	/// Both MacroScript properties pass "DashboardSessionTool" instead of a key derived from their
	/// own name. The key is unrelated to the other Macro keys around it.
	/// </summary>
	public static Image DashboardMacroScriptLarge { get { return GetLargeImage("DashboardSessionTool"); } }
	public static Image DashboardMacroScriptSmall { get { return GetSmallImage("DashboardSessionTool"); } }
	public static Image DashboardMacroSmall { get { return GetSmallImage("DashboardMacro"); } }
	public static Image DashboardMailLarge { get { return GetLargeImage("DashboardMail"); } }
	public static Image DashboardMailSmall { get { return GetSmallImage("DashboardMail"); } }
	public static Image DashboardMapLarge { get { return GetLargeImage("DashboardMap"); } }
	public static Image DashboardMapSmall { get { return GetSmallImage("DashboardMap"); } }
	public static Image DashboardMariaDBLarge { get { return GetLargeImage("DashboardMariaDB"); } }
	public static Image DashboardMariaDBSmall { get { return GetSmallImage("DashboardMariaDB"); } }
	public static Image DashboardMatesoPasswordSafeLarge { get { return GetLargeImage("DashboardMatesoPasswordSafe"); } }
	public static Image DashboardMatesoPasswordSafeSmall { get { return GetSmallImage("DashboardMatesoPasswordSafe"); } }
	public static Image DashboardMicrosoftAuthenticatorLarge { get { return GetLargeImage("DashboardMicrosoftAuthenticator"); } }
	public static Image DashboardMicrosoftAuthenticatorSmall { get { return GetSmallImage("DashboardMicrosoftAuthenticator"); } }
	/// <summary>
	/// DashboardMigrateDatabase and DashboardMigrateCustomImages each have only a large property.
	/// The two are listed out of alphabetical order, which has no effect because every property is
	/// independent.
	/// </summary>
	public static Image DashboardMigrateDatabaseLarge { get { return GetLargeImage("DashboardMigrateDatabase"); } }
	public static Image DashboardMigrateCustomImagesLarge { get { return GetLargeImage("DashboardMigrateCustomImages"); } }
	public static Image DashboardMinimizeLarge { get { return GetLargeImage("DashboardMinimize"); } }
	public static Image DashboardMinimizeSmall { get { return GetSmallImage("DashboardMinimize"); } }
	/// <summary>
	/// The More icon is exposed in all three sizes: Large, Medium and Small all pass
	/// "DashboardMore". The DashboardOther properties further down also pass this key.
	/// </summary>
	public static Image DashboardMoreLarge { get { return GetLargeImage("DashboardMore"); } }
	/// <summary>
	/// This calls GetMediumImage. Only the More and MultiVaultAdvancedSearch icons here have a
	/// medium property. Every other key is exposed through the small lookup, the large lookup or
	/// both.
	/// </summary>
	public static Image DashboardMoreMedium { get { return GetMediumImage("DashboardMore"); } }
	public static Image DashboardMoreSmall { get { return GetSmallImage("DashboardMore"); } }
	public static Image DashboardMoveFolderLarge { get { return GetLargeImage("DashboardMoveFolder"); } }
	public static Image DashboardMoveFolderSmall { get { return GetSmallImage("DashboardMoveFolder"); } }
	public static Image DashboardMouseLarge { get { return GetLargeImage("DashboardMouse"); } }
	public static Image DashboardMRULarge { get { return GetLargeImage("DashboardMRU"); } }
	public static Image DashboardMRUSmall { get { return GetSmallImage("DashboardMRU"); } }
	public static Image DashboardMstscLarge { get { return GetLargeImage("DashboardMstsc"); } }
	public static Image DashboardMstscSmall { get { return GetSmallImage("DashboardMstsc"); } }
	public static Image DashboardMultiVaultAdvancedSearchLarge { get { return GetLargeImage("DashboardMultiVaultAdvancedSearch"); } }
	/// <summary>
	/// The medium MultiVaultAdvancedSearch property uses the same key as its large and small
	/// siblings. Only the lookup method differs between the three.
	/// </summary>
	public static Image DashboardMultiVaultAdvancedSearchMedium { get { return GetMediumImage("DashboardMultiVaultAdvancedSearch"); } }
	public static Image DashboardMultiVaultAdvancedSearchSmall { get { return GetSmallImage("DashboardMultiVaultAdvancedSearch"); } }
	public static Image DashboardMyAccountInfoLarge { get { return GetLargeImage("DashboardMyAccountInfo"); } }
	public static Image DashboardMyAccountInfoSmall { get { return GetSmallImage("DashboardMyAccountInfo"); } }
	public static Image DashboardMyDataSourceInfoLarge { get { return GetLargeImage("DashboardMyDataSourceInfo"); } }
	public static Image DashboardMyDataSourceInfoSmall { get { return GetSmallImage("DashboardMyDataSourceInfo"); } }
	public static Image DashboardMyPersonalCredentialsLarge { get { return GetLargeImage("DashboardMyPersonalCredentials"); } }
	public static Image DashboardMyPersonalCredentialsSmall { get { return GetSmallImage("DashboardMyPersonalCredentials"); } }
	public static Image DashboardMyPersonalPrivateKeyLarge { get { return GetLargeImage("DashboardMyPersonalPrivateKey"); } }
	public static Image DashboardMyPersonalPrivateKeySmall { get { return GetSmallImage("DashboardMyPersonalPrivateKey"); } }
	public static Image DashboardMySQLLarge { get { return GetLargeImage("DashboardMySQL"); } }
	public static Image DashboardMySQLSmall { get { return GetSmallImage("DashboardMySQL"); } }
	public static Image DashboardNavigationLarge { get { return GetLargeImage("DashboardNavigation"); } }
	public static Image DashboardNavigationSmall { get { return GetSmallImage("DashboardNavigation"); } }
	public static Image DashboardNetStatLarge { get { return GetLargeImage("DashboardNetStat"); } }
	public static Image DashboardNetStatSmall { get { return GetSmallImage("DashboardNetStat"); } }
	public static Image DashboardNewDocumentLarge { get { return GetLargeImage("DashboardNewDocument"); } }
	public static Image DashboardNewDocumentSmall { get { return GetSmallImage("DashboardNewDocument"); } }
	public static Image DashboardNewFolderLarge { get { return GetLargeImage("DashboardNewFolder"); } }
	public static Image DashboardNewFolderSmall { get { return GetSmallImage("DashboardNewFolder"); } }
	/// <summary>
	/// The New properties pass "DashboardAdd", not "DashboardNew". The add image is therefore what
	/// the lookup returns for both sizes of DashboardNew.
	/// </summary>
	public static Image DashboardNewLarge { get { return GetLargeImage("DashboardAdd"); } }
	public static Image DashboardNewSmall { get { return GetSmallImage("DashboardAdd"); } }
	public static Image DashboardNoConsoleNoCredentialLarge { get { return GetLargeImage("DashboardNoConsoleNoCredential"); } }
	public static Image DashboardNoConsoleNoCredentialSmall { get { return GetSmallImage("DashboardNoConsoleNoCredential"); } }
	public static Image DashboardNoCredentialLarge { get { return GetLargeImage("DashboardNoCredential"); } }
	public static Image DashboardNoCredentialSmall { get { return GetSmallImage("DashboardNoCredential"); } }
	public static Image DashboardNoteLarge { get { return GetLargeImage("DashboardNote"); } }
	public static Image DashboardNoteSmall { get { return GetSmallImage("DashboardNote"); } }
	public static Image DashboardNotificationLarge { get { return GetLargeImage("DashboardNotification"); } }
	public static Image DashboardNotificationSmall { get { return GetSmallImage("DashboardNotification"); } }
	public static Image DashboardOneDriveLarge { get { return GetLargeImage("DashboardOneDrive"); } }
	public static Image DashboardOneDriveSmall { get { return GetSmallImage("DashboardOneDrive"); } }
	public static Image DashboardOnePasswordLarge { get { return GetLargeImage("DashboardOnePassword"); } }
	public static Image DashboardOnePasswordSmall { get { return GetSmallImage("DashboardOnePassword"); } }
	/// <summary>
	/// The OnlineHelp properties pass "DashboardHelp", so the key is shorter than the property
	/// name.
	/// </summary>
	public static Image DashboardOnlineHelpLarge { get { return GetLargeImage("DashboardHelp"); } }
	public static Image DashboardOnlineHelpSmall { get { return GetSmallImage("DashboardHelp"); } }
	/// <summary>
	/// The Opened properties pass "DashboardRun". Their key shares nothing with the DashboardOpen,
	/// DashboardOpenHost, DashboardOpenWeb or DashboardOpenWithoutVPN keys that follow.
	/// </summary>
	public static Image DashboardOpenedLarge { get { return GetLargeImage("DashboardRun"); } }
	public static Image DashboardOpenedSmall { get { return GetSmallImage("DashboardRun"); } }
	public static Image DashboardOpenHostLarge { get { return GetLargeImage("DashboardOpenHost"); } }
	public static Image DashboardOpenHostSmall { get { return GetSmallImage("DashboardOpenHost"); } }
	public static Image DashboardOpenLarge { get { return GetLargeImage("DashboardOpen"); } }
	public static Image DashboardOpenSmall { get { return GetSmallImage("DashboardOpen"); } }
	public static Image DashboardOpenWebLarge { get { return GetLargeImage("DashboardOpenWeb"); } }
	public static Image DashboardOpenWebSmall { get { return GetSmallImage("DashboardOpenWeb"); } }
	public static Image DashboardOpenWithoutVPNLarge { get { return GetLargeImage("DashboardOpenWithoutVPN"); } }
	public static Image DashboardOpenWithoutVPNSmall { get { return GetSmallImage("DashboardOpenWithoutVPN"); } }
	public static Image DashboardOptionsLarge { get { return GetLargeImage("DashboardOptions"); } }
	public static Image DashboardOptionsSmall { get { return GetSmallImage("DashboardOptions"); } }
	/// <summary>
	/// DashboardOtherLarge and DashboardOtherSmall pass "DashboardMore", the same key as
	/// DashboardMoreLarge and DashboardMoreSmall. They match those two at each size. There is no
	/// DashboardOtherMedium, even though a medium More image is exposed.
	/// </summary>
	public static Image DashboardOtherLarge { get { return GetLargeImage("DashboardMore"); } }
	public static Image DashboardOtherSmall { get { return GetSmallImage("DashboardMore"); } }
	/// <summary>
	/// DashboardOTP is exposed only in the large size.
	/// </summary>
	public static Image DashboardOTPLarge { get { return GetLargeImage("DashboardOTP"); } }
	public static Image DashboardPackDataSourceLarge { get { return GetLargeImage("DashboardPackDataSource"); } }
	public static Image DashboardPackDataSourceSmall { get { return GetSmallImage("DashboardPackDataSource"); } }
	/// <summary>
	/// The property name is DashboardPamLarge in mixed case, but the key is "DashboardPAM" in upper
	/// case. The PAMVault properties below keep the upper case in both their names and their keys.
	/// </summary>
	public static Image DashboardPamLarge { get { return GetLargeImage("DashboardPAM"); } }
	public static Image DashboardPAMVaultLarge { get { return GetLargeImage("DashboardPAMVault"); } }
	public static Image DashboardPAMVaultSmall { get { return GetSmallImage("DashboardPAMVault"); } }
	public static Image DashboardPassPortalLarge { get { return GetLargeImage("DashboardPassPortal"); } }
	public static Image DashboardPassPortalSmall { get { return GetSmallImage("DashboardPassPortal"); } }
	public static Image DashboardPasswordAgeLarge { get { return GetLargeImage("DashboardPasswordAge"); } }
	public static Image DashboardPasswordAgeSmall { get { return GetSmallImage("DashboardPasswordAge"); } }
	public static Image DashboardPasswordAnalyserLarge { get { return GetLargeImage("DashboardPasswordAnalyser"); } }
	public static Image DashboardPasswordAnalyserSmall { get { return GetSmallImage("DashboardPasswordAnalyser"); } }
	public static Image DashboardPasswordBoxLarge { get { return GetLargeImage("DashboardPasswordBox"); } }
	public static Image DashboardPasswordBoxSmall { get { return GetSmallImage("DashboardPasswordBox"); } }
	public static Image DashboardPasswordComplexityLarge { get { return GetLargeImage("DashboardPasswordComplexity"); } }
	public static Image DashboardPasswordComplexitySmall { get { return GetSmallImage("DashboardPasswordComplexity"); } }
	public static Image DashboardPasswordGeneratorLarge { get { return GetLargeImage("DashboardPasswordGenerator"); } }
	public static Image DashboardPasswordGeneratorSmall { get { return GetSmallImage("DashboardPasswordGenerator"); } }
	public static Image DashboardPasswordHistoryLarge { get { return GetLargeImage("DashboardPasswordHistory"); } }
	public static Image DashboardPasswordHistorySmall { get { return GetSmallImage("DashboardPasswordHistory"); } }
	public static Image DashboardPasswordListLarge { get { return GetLargeImage("DashboardPasswordList"); } }
	/// <summary>
	/// DashboardPasswordSafe is a key separate from "DashboardMatesoPasswordSafe" used earlier, so
	/// the two pairs of properties do not share an image through their keys.
	/// </summary>
	public static Image DashboardPasswordSafeLarge { get { return GetLargeImage("DashboardPasswordSafe"); } }
	public static Image DashboardPasswordSafeSmall { get { return GetSmallImage("DashboardPasswordSafe"); } }
	public static Image DashboardPasswordstateLarge { get { return GetLargeImage("DashboardPasswordstate"); } }
	public static Image DashboardPasswordstateSmall { get { return GetSmallImage("DashboardPasswordstate"); } }
	public static Image DashboardPasswordTemplateLarge { get { return GetLargeImage("DashboardPasswordTemplate"); } }
	public static Image DashboardPasswordTemplateSmall { get { return GetSmallImage("DashboardPasswordTemplate"); } }
	/// <summary>
	/// DashboardPaste is the last property in this range and has only a large variant.
	/// </summary>
	public static Image DashboardPasteLarge { get { return GetLargeImage("DashboardPaste"); } }
}
