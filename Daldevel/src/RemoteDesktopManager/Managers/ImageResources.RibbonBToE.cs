/*
 * Exposes ribbon icons as static read-only properties. Each property turns its own name into a
 * resource key and a size, then hands the key to a shared loader. A name ending in Large calls
 * GetLargeImage and one ending in Small calls GetSmallImage, both with null as the second
 * argument. A name ending in Medium calls GetMediumImage with the key alone. The properties store
 * nothing, so every read runs the loader again, and the loader's handling of caching and unknown
 * keys decides what callers get. Most keys are the property name without its size suffix, but
 * several properties ask for a key spelled differently from their own name.
 */
namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImageResources
    {

        /// <summary>
        /// Each read calls GetSmallImage with the key
        /// "RibbonBeyondTrustPasswordSafeConsoleOpenDirectly" and null, and returns whatever comes
        /// back. The result is not kept here, so two reads make two loader calls. The key is the
        /// property name with the trailing Small removed, which is the pattern most entries below
        /// follow.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonBeyondTrustPasswordSafeConsoleOpenDirectlySmall { get => GetSmallImage("RibbonBeyondTrustPasswordSafeConsoleOpenDirectly", null); }
        /// <summary>
        /// This property and the next one pass the same key and differ only in which loader they
        /// call. New artwork stored under that key therefore changes both the large and the small
        /// button together.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonBeyondTrustPasswordSafeConsoleOpenThroughProxyLarge { get => GetLargeImage("RibbonBeyondTrustPasswordSafeConsoleOpenThroughProxy", null); }
        public static Daldevel.Drawing.Image RibbonBeyondTrustPasswordSafeConsoleOpenThroughProxySmall { get => GetSmallImage("RibbonBeyondTrustPasswordSafeConsoleOpenThroughProxy", null); }
        /// <summary>
        /// The naming rule traced on one case: RibbonBlogLarge drops its Large suffix to give
        /// "RibbonBlog" and calls GetLargeImage("RibbonBlog", null). The next line drops Small and
        /// calls GetSmallImage with the same key. Renaming a property does not rename its key,
        /// because the key is a separate string literal.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonBlogLarge { get => GetLargeImage("RibbonBlog", null); }
        public static Daldevel.Drawing.Image RibbonBlogSmall { get => GetSmallImage("RibbonBlog", null); }
        /// <summary>
        /// "RibbonBookmarkAdd" and "RibbonBookmark" are two distinct keys, even though one is a
        /// prefix of the other. Each pair asks the loader for its own exact string.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonBookmarkAddLarge { get => GetLargeImage("RibbonBookmarkAdd", null); }
        public static Daldevel.Drawing.Image RibbonBookmarkAddSmall { get => GetSmallImage("RibbonBookmarkAdd", null); }
        public static Daldevel.Drawing.Image RibbonBookmarkLarge { get => GetLargeImage("RibbonBookmark", null); }
        public static Daldevel.Drawing.Image RibbonBookmarkSmall { get => GetSmallImage("RibbonBookmark", null); }
        /// <summary>
        /// The broadcast-command pair follows the plain rule: the key matches the name minus its
        /// suffix, and both sizes share it.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonBroadcastCommandLarge { get => GetLargeImage("RibbonBroadcastCommand", null); }
        public static Daldevel.Drawing.Image RibbonBroadcastCommandSmall { get => GetSmallImage("RibbonBroadcastCommand", null); }

        /// <summary>
        /// Only GetSmallImage is called with "RibbonCalls" among these properties. Any other size
        /// for this key would have to come from a separate getter that calls the matching loader.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCallsSmall { get => GetSmallImage("RibbonCalls", null); }
        public static Daldevel.Drawing.Image RibbonCancelLarge { get => GetLargeImage("RibbonCancel", null); }
        /// <summary>
        /// Medium getters take one argument. GetMediumImage receives only the key, here
        /// "RibbonCancel", with no second null. This is the same key used by the Large and Small
        /// cancel properties on either side of it.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCancelMedium { get => GetMediumImage("RibbonCancel"); }
        public static Daldevel.Drawing.Image RibbonCancelSmall { get => GetSmallImage("RibbonCancel", null); }
        public static Daldevel.Drawing.Image RibbonCategoryLarge { get => GetLargeImage("RibbonCategory", null); }
        public static Daldevel.Drawing.Image RibbonCategorySmall { get => GetSmallImage("RibbonCategory", null); }
        public static Daldevel.Drawing.Image RibbonCertificateLarge { get => GetLargeImage("RibbonCertificate", null); }
        public static Daldevel.Drawing.Image RibbonCertificateSmall { get => GetSmallImage("RibbonCertificate", null); }
        public static Daldevel.Drawing.Image RibbonChangeHistoryLarge { get => GetLargeImage("RibbonChangeHistory", null); }
        public static Daldevel.Drawing.Image RibbonChangeHistorySmall { get => GetSmallImage("RibbonChangeHistory", null); }
        /// <summary>
        /// The change-monitor pair does not use a key built from its own name. Both this line and
        /// the next request "RibbonSession", so it shows the same artwork as anything else that
        /// loads that key. Editing the key string would split it from that image.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonChangeMonitorLarge { get => GetLargeImage("RibbonSession", null); }
        public static Daldevel.Drawing.Image RibbonChangeMonitorSmall { get => GetSmallImage("RibbonSession", null); }
        public static Daldevel.Drawing.Image RibbonChangePasswordLarge { get => GetLargeImage("RibbonChangePassword", null); }
        public static Daldevel.Drawing.Image RibbonChangePasswordSmall { get => GetSmallImage("RibbonChangePassword", null); }
        public static Daldevel.Drawing.Image RibbonCharmsLarge { get => GetLargeImage("RibbonCharms", null); }
        public static Daldevel.Drawing.Image RibbonCharmsSmall { get => GetSmallImage("RibbonCharms", null); }
        /// <summary>
        /// The chat icon is requested only through GetSmallImage, with the key "RibbonChat" and
        /// null.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonChatSmall { get => GetSmallImage("RibbonChat", null); }
        public static Daldevel.Drawing.Image RibbonCheckInLarge { get => GetLargeImage("RibbonCheckIn", null); }
        public static Daldevel.Drawing.Image RibbonCheckInSmall { get => GetSmallImage("RibbonCheckIn", null); }
        public static Daldevel.Drawing.Image RibbonCheckIsOnlineLarge { get => GetLargeImage("RibbonCheckIsOnline", null); }
        public static Daldevel.Drawing.Image RibbonCheckIsOnlineSmall { get => GetSmallImage("RibbonCheckIsOnline", null); }
        public static Daldevel.Drawing.Image RibbonCheckOutLarge { get => GetLargeImage("RibbonCheckOut", null); }
        public static Daldevel.Drawing.Image RibbonCheckOutSmall { get => GetSmallImage("RibbonCheckOut", null); }
        public static Daldevel.Drawing.Image RibbonCheckVersionLarge { get => GetLargeImage("RibbonCheckVersion", null); }
        public static Daldevel.Drawing.Image RibbonCheckVersionSmall { get => GetSmallImage("RibbonCheckVersion", null); }
        public static Daldevel.Drawing.Image RibbonChocolateyLarge { get => GetLargeImage("RibbonChocolatey", null); }
        public static Daldevel.Drawing.Image RibbonChocolateySmall { get => GetSmallImage("RibbonChocolatey", null); }
        /// <summary>
        /// The three clean-up pairs use separate keys for delete history, entry history and logs.
        /// Each size within a pair shares its key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCleanUpDeleteHistoryLarge { get => GetLargeImage("RibbonCleanUpDeleteHistory", null); }
        public static Daldevel.Drawing.Image RibbonCleanUpDeleteHistorySmall { get => GetSmallImage("RibbonCleanUpDeleteHistory", null); }
        public static Daldevel.Drawing.Image RibbonCleanUpEntryHistoryLarge { get => GetLargeImage("RibbonCleanUpEntryHistory", null); }
        public static Daldevel.Drawing.Image RibbonCleanUpEntryHistorySmall { get => GetSmallImage("RibbonCleanUpEntryHistory", null); }
        public static Daldevel.Drawing.Image RibbonCleanUpLogsLarge { get => GetLargeImage("RibbonCleanUpLogs", null); }
        public static Daldevel.Drawing.Image RibbonCleanUpLogsSmall { get => GetSmallImage("RibbonCleanUpLogs", null); }
        /// <summary>
        /// The clipboard key is served in three sizes by three getters. Large and Small go through
        /// their loaders with null, and Medium goes through GetMediumImage with the key alone.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonClipboardLarge { get => GetLargeImage("RibbonClipboard", null); }
        public static Daldevel.Drawing.Image RibbonClipboardMedium { get => GetMediumImage("RibbonClipboard"); }
        public static Daldevel.Drawing.Image RibbonClipboardSmall { get => GetSmallImage("RibbonClipboard", null); }
        public static Daldevel.Drawing.Image RibbonCloseAllExceptLarge { get => GetLargeImage("RibbonCloseAllExcept", null); }
        public static Daldevel.Drawing.Image RibbonCloseAllExceptSmall { get => GetSmallImage("RibbonCloseAllExcept", null); }
        /// <summary>
        /// "RibbonCloseAll", "RibbonCloseAllExcept" and "RibbonClose" are separate literal keys.
        /// Each getter requests exactly its own string, so a shared prefix does not make one key
        /// stand in for another.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCloseAllLarge { get => GetLargeImage("RibbonCloseAll", null); }
        public static Daldevel.Drawing.Image RibbonCloseAllSmall { get => GetSmallImage("RibbonCloseAll", null); }
        public static Daldevel.Drawing.Image RibbonCloseLarge { get => GetLargeImage("RibbonClose", null); }
        public static Daldevel.Drawing.Image RibbonCloseSmall { get => GetSmallImage("RibbonClose", null); }
        public static Daldevel.Drawing.Image RibbonCloudCreateAccountLarge { get => GetLargeImage("RibbonCloudCreateAccount", null); }
        public static Daldevel.Drawing.Image RibbonCloudCreateAccountSmall { get => GetSmallImage("RibbonCloudCreateAccount", null); }
        public static Daldevel.Drawing.Image RibbonCloudEditAccountLarge { get => GetLargeImage("RibbonCloudEditAccount", null); }
        public static Daldevel.Drawing.Image RibbonCloudEditAccountSmall { get => GetSmallImage("RibbonCloudEditAccount", null); }
        public static Daldevel.Drawing.Image RibbonCloudLarge { get => GetLargeImage("RibbonCloud", null); }
        public static Daldevel.Drawing.Image RibbonCloudSmall { get => GetSmallImage("RibbonCloud", null); }
        public static Daldevel.Drawing.Image RibbonCollapseAllLarge { get => GetLargeImage("RibbonCollapseAll", null); }
        public static Daldevel.Drawing.Image RibbonCollapseAllSmall { get => GetSmallImage("RibbonCollapseAll", null); }
        public static Daldevel.Drawing.Image RibbonColorLarge { get => GetLargeImage("RibbonColor", null); }
        public static Daldevel.Drawing.Image RibbonColorSmall { get => GetSmallImage("RibbonColor", null); }
        public static Daldevel.Drawing.Image RibbonCommandLineLarge { get => GetLargeImage("RibbonCommandLine", null); }
        public static Daldevel.Drawing.Image RibbonCommandLineSmall { get => GetSmallImage("RibbonCommandLine", null); }
        public static Daldevel.Drawing.Image RibbonCompanySmall { get => GetSmallImage("RibbonCompany", null); }
        public static Daldevel.Drawing.Image RibbonCompareLarge { get => GetLargeImage("RibbonCompare", null); }
        public static Daldevel.Drawing.Image RibbonCompareSmall { get => GetSmallImage("RibbonCompare", null); }
        public static Daldevel.Drawing.Image RibbonComputerManagementLarge { get => GetLargeImage("RibbonComputerManagement", null); }
        public static Daldevel.Drawing.Image RibbonComputerManagementSmall { get => GetSmallImage("RibbonComputerManagement", null); }
        public static Daldevel.Drawing.Image RibbonConnectCustomLarge { get => GetLargeImage("RibbonConnectCustom", null); }
        public static Daldevel.Drawing.Image RibbonConnectCustomSmall { get => GetSmallImage("RibbonConnectCustom", null); }
        public static Daldevel.Drawing.Image RibbonConnectLarge { get => GetLargeImage("RibbonConnect", null); }
        /// <summary>
        /// RibbonConnectMedium shares "RibbonConnect" with its Large and Small neighbours. The only
        /// difference is that it uses the single-argument medium loader.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonConnectMedium { get => GetMediumImage("RibbonConnect"); }
        public static Daldevel.Drawing.Image RibbonConnectSmall { get => GetSmallImage("RibbonConnect", null); }
        public static Daldevel.Drawing.Image RibbonConsoleLarge { get => GetLargeImage("RibbonConsole", null); }
        /// <summary>
        /// "RibbonConsoleNoCredential" is a different key from "RibbonConsole", so this pair loads
        /// its own image. The large and small RibbonConsole getters around it still share one key.
        /// Their position in the listing has no effect, because lookup depends only on the string.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonConsoleNoCredentialLarge { get => GetLargeImage("RibbonConsoleNoCredential", null); }
        public static Daldevel.Drawing.Image RibbonConsoleNoCredentialSmall { get => GetSmallImage("RibbonConsoleNoCredential", null); }
        public static Daldevel.Drawing.Image RibbonConsoleSmall { get => GetSmallImage("RibbonConsole", null); }
        public static Daldevel.Drawing.Image RibbonContactLarge { get => GetLargeImage("RibbonContact", null); }
        public static Daldevel.Drawing.Image RibbonContactMedium { get => GetMediumImage("RibbonContact"); }
        public static Daldevel.Drawing.Image RibbonContactSmall { get => GetSmallImage("RibbonContact", null); }
        public static Daldevel.Drawing.Image RibbonControlAltDeleteLarge { get => GetLargeImage("RibbonControlAltDelete", null); }
        public static Daldevel.Drawing.Image RibbonControlAltDeleteSmall { get => GetSmallImage("RibbonControlAltDelete", null); }
        public static Daldevel.Drawing.Image RibbonControlEscapeLarge { get => GetLargeImage("RibbonControlEscape", null); }
        public static Daldevel.Drawing.Image RibbonControlEscapeSmall { get => GetSmallImage("RibbonControlEscape", null); }
        public static Daldevel.Drawing.Image RibbonControlUpLarge { get => GetLargeImage("RibbonControlUp", null); }
        public static Daldevel.Drawing.Image RibbonControlUpSmall { get => GetSmallImage("RibbonControlUp", null); }
        public static Daldevel.Drawing.Image RibbonConvertCredentialsLarge { get => GetLargeImage("RibbonConvertCredentials", null); }
        public static Daldevel.Drawing.Image RibbonConvertCredentialsSmall { get => GetSmallImage("RibbonConvertCredentials", null); }
        public static Daldevel.Drawing.Image RibbonConvertDataEntryLarge { get => GetLargeImage("RibbonConvertDataEntry", null); }
        public static Daldevel.Drawing.Image RibbonConvertDataEntrySmall { get => GetSmallImage("RibbonConvertDataEntry", null); }
        public static Daldevel.Drawing.Image RibbonConvertWebLarge { get => GetLargeImage("RibbonConvertWeb", null); }
        public static Daldevel.Drawing.Image RibbonConvertWebSmall { get => GetSmallImage("RibbonConvertWeb", null); }
        public static Daldevel.Drawing.Image RibbonCopyConnectionStringLarge { get => GetLargeImage("RibbonCopyConnectionString", null); }
        public static Daldevel.Drawing.Image RibbonCopyConnectionStringSmall { get => GetSmallImage("RibbonCopyConnectionString", null); }
        public static Daldevel.Drawing.Image RibbonCopyDomainLarge { get => GetLargeImage("RibbonCopyDomain", null); }
        public static Daldevel.Drawing.Image RibbonCopyDomainSmall { get => GetSmallImage("RibbonCopyDomain", null); }
        public static Daldevel.Drawing.Image RibbonCopyHostLarge { get => GetLargeImage("RibbonCopyHost", null); }
        public static Daldevel.Drawing.Image RibbonCopyHostSmall { get => GetSmallImage("RibbonCopyHost", null); }
        public static Daldevel.Drawing.Image RibbonCopyLarge { get => GetLargeImage("RibbonCopy", null); }
        /// <summary>
        /// The copy icon's Medium getter uses "RibbonCopy". The large getter sits just above it and
        /// the small one appears further down, and all three share that key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCopyMedium { get => GetMediumImage("RibbonCopy"); }
        public static Daldevel.Drawing.Image RibbonCopyNameLarge { get => GetLargeImage("RibbonCopyName", null); }
        public static Daldevel.Drawing.Image RibbonCopyNameSmall { get => GetSmallImage("RibbonCopyName", null); }
        /// <summary>
        /// The large and small copy-password getters are separated by the one-time-password line,
        /// but both still pass "RibbonCopyPassword".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCopyPasswordLarge { get => GetLargeImage("RibbonCopyPassword", null); }
        /// <summary>
        /// The key "RibbonCopyOTP" keeps the uppercase letters of the property name. It is passed
        /// to GetLargeImage with null, like the other large getters.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCopyOTPLarge { get => GetLargeImage("RibbonCopyOTP", null); }
        public static Daldevel.Drawing.Image RibbonCopyPasswordSmall { get => GetSmallImage("RibbonCopyPassword", null); }
        /// <summary>
        /// The private-key and public-key data getters each call GetLargeImage with their own key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCopyPrivateKeyDataLarge { get => GetLargeImage("RibbonCopyPrivateKeyData", null); }
        public static Daldevel.Drawing.Image RibbonCopyPublicKeyDataLarge { get => GetLargeImage("RibbonCopyPublicKeyData", null); }
        public static Daldevel.Drawing.Image RibbonCopySerialLarge { get => GetLargeImage("RibbonCopySerial", null); }
        public static Daldevel.Drawing.Image RibbonCopySerialSmall { get => GetSmallImage("RibbonCopySerial", null); }
        /// <summary>
        /// The add-password pair sits among the copy entries but follows the plain rule.
        /// "RibbonAddPassword" feeds both the large and the small getter.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonAddPasswordLarge { get => GetLargeImage("RibbonAddPassword", null); }
        public static Daldevel.Drawing.Image RibbonAddPasswordSmall { get => GetSmallImage("RibbonAddPassword", null); }
        public static Daldevel.Drawing.Image RibbonCopySmall { get => GetSmallImage("RibbonCopy", null); }
        public static Daldevel.Drawing.Image RibbonCopyUrlLarge { get => GetLargeImage("RibbonCopyUrl", null); }
        /// <summary>
        /// The copy-URL key has Large, Medium and Small getters. The Medium one calls
        /// GetMediumImage("RibbonCopyUrl") with no second argument.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCopyUrlMedium { get => GetMediumImage("RibbonCopyUrl"); }
        public static Daldevel.Drawing.Image RibbonCopyUrlSmall { get => GetSmallImage("RibbonCopyUrl", null); }
        public static Daldevel.Drawing.Image RibbonCopyUserNameLarge { get => GetLargeImage("RibbonCopyUserName", null); }
        /// <summary>
        /// The combined user-name-and-password pair uses "RibbonCopyUserNamePassword". That is a
        /// different key from the "RibbonCopyUserName" pair interleaved with it.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCopyUserNamePasswordLarge { get => GetLargeImage("RibbonCopyUserNamePassword", null); }
        public static Daldevel.Drawing.Image RibbonCopyUserNamePasswordSmall { get => GetSmallImage("RibbonCopyUserNamePassword", null); }
        public static Daldevel.Drawing.Image RibbonCopyUserNameSmall { get => GetSmallImage("RibbonCopyUserName", null); }
        /// <summary>
        /// The create-new-share pair requests "RibbonNewDocument" rather than a key built from its
        /// own name. Both sizes share whatever artwork is stored under that key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCreateNewShareLarge { get => GetLargeImage("RibbonNewDocument", null); }
        public static Daldevel.Drawing.Image RibbonCreateNewShareSmall { get => GetSmallImage("RibbonNewDocument", null); }
        /// <summary>
        /// The key "RibbonCreatePlaylist" has a lowercase l, while the property name has PlayList.
        /// Changing the string to match the property would change the key sent to the loader.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonCreatePlayListLarge { get => GetLargeImage("RibbonCreatePlaylist", null); }
        public static Daldevel.Drawing.Image RibbonCreatePlayListSmall { get => GetSmallImage("RibbonCreatePlaylist", null); }
        public static Daldevel.Drawing.Image RibbonCredentialsLarge { get => GetLargeImage("RibbonCredentials", null); }
        public static Daldevel.Drawing.Image RibbonCredentialsSmall { get => GetSmallImage("RibbonCredentials", null); }
        public static Daldevel.Drawing.Image RibbonCurrentTransferLarge { get => GetLargeImage("RibbonCurrentTransfer", null); }
        public static Daldevel.Drawing.Image RibbonCurrentTransferSmall { get => GetSmallImage("RibbonCurrentTransfer", null); }
        public static Daldevel.Drawing.Image RibbonCursorLarge { get => GetLargeImage("RibbonCursor", null); }
        public static Daldevel.Drawing.Image RibbonCursorSmall { get => GetSmallImage("RibbonCursor", null); }
        public static Daldevel.Drawing.Image RibbonCutLarge { get => GetLargeImage("RibbonCut", null); }
        public static Daldevel.Drawing.Image RibbonCutMedium { get => GetMediumImage("RibbonCut"); }
        public static Daldevel.Drawing.Image RibbonCutSmall { get => GetSmallImage("RibbonCut", null); }
        public static Daldevel.Drawing.Image RibbonDashboardLarge { get => GetLargeImage("RibbonDashboard", null); }
        public static Daldevel.Drawing.Image RibbonDashboardSmall { get => GetSmallImage("RibbonDashboard", null); }
        public static Daldevel.Drawing.Image RibbonDatabaseLarge { get => GetLargeImage("RibbonDatabase", null); }
        public static Daldevel.Drawing.Image RibbonDatabaseSmall { get => GetSmallImage("RibbonDatabase", null); }
        /// <summary>
        /// The data-entry pair loads "RibbonAccount", so its icon is whatever is stored under that
        /// key and not under one named for data entry.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonDataEntryLarge { get => GetLargeImage("RibbonAccount", null); }
        public static Daldevel.Drawing.Image RibbonDataEntrySmall { get => GetSmallImage("RibbonAccount", null); }
        public static Daldevel.Drawing.Image RibbonDataSourceExportLarge { get => GetLargeImage("RibbonDataSourceExport", null); }
        public static Daldevel.Drawing.Image RibbonDataSourceExportSmall { get => GetSmallImage("RibbonDataSourceExport", null); }
        public static Daldevel.Drawing.Image RibbonDataSourceImportLarge { get => GetLargeImage("RibbonDataSourceImport", null); }
        public static Daldevel.Drawing.Image RibbonDataSourceImportSmall { get => GetSmallImage("RibbonDataSourceImport", null); }
        /// <summary>
        /// The key here is written "RibbonDatasourcePermissions", with a lowercase s in source,
        /// while the property name and the neighbouring data-source keys use DataSource. The string
        /// goes to the loader unchanged.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonDataSourcePermissionsLarge { get => GetLargeImage("RibbonDatasourcePermissions", null); }
        public static Daldevel.Drawing.Image RibbonDataSourcePermissionsSmall { get => GetSmallImage("RibbonDatasourcePermissions", null); }
        public static Daldevel.Drawing.Image RibbonDataSourceSettingsLarge { get => GetLargeImage("RibbonDataSourceSettings", null); }
        public static Daldevel.Drawing.Image RibbonDataSourceSettingsSmall { get => GetSmallImage("RibbonDataSourceSettings", null); }
        /// <summary>
        /// The plural properties RibbonDataSources... map to the singular key "RibbonDataSource".
        /// For example, RibbonDataSourcesMedium calls GetMediumImage("RibbonDataSource").
        /// </summary>
        public static Daldevel.Drawing.Image RibbonDataSourcesLarge { get => GetLargeImage("RibbonDataSource", null); }
        public static Daldevel.Drawing.Image RibbonDataSourcesMedium { get => GetMediumImage("RibbonDataSource"); }
        public static Daldevel.Drawing.Image RibbonDataSourcesSmall { get => GetSmallImage("RibbonDataSource", null); }
        public static Daldevel.Drawing.Image RibbonDebugLarge { get => GetLargeImage("RibbonDebug", null); }
        public static Daldevel.Drawing.Image RibbonDebugSmall { get => GetSmallImage("RibbonDebug", null); }
        public static Daldevel.Drawing.Image RibbonDefaultSettingsLarge { get => GetLargeImage("RibbonDefaultSettings", null); }
        public static Daldevel.Drawing.Image RibbonDefaultSettingsSmall { get => GetSmallImage("RibbonDefaultSettings", null); }
        public static Daldevel.Drawing.Image RibbonDeleteLarge { get => GetLargeImage("RibbonDelete", null); }
        public static Daldevel.Drawing.Image RibbonDeleteSmall { get => GetSmallImage("RibbonDelete", null); }
        /// <summary>
        /// The delete-snapshot pair requests "RibbonScreenshotDelete", which uses a different word
        /// order and noun from the property name. Both sizes share this key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonDeleteSnapshotLarge { get => GetLargeImage("RibbonScreenshotDelete", null); }
        public static Daldevel.Drawing.Image RibbonDeleteSnapshotSmall { get => GetSmallImage("RibbonScreenshotDelete", null); }
        public static Daldevel.Drawing.Image RibbonDescriptionLarge { get => GetLargeImage("RibbonDescription", null); }
        public static Daldevel.Drawing.Image RibbonDescriptionSmall { get => GetSmallImage("RibbonDescription", null); }
        public static Daldevel.Drawing.Image RibbonDetailsLarge { get => GetLargeImage("RibbonDetails", null); }
        public static Daldevel.Drawing.Image RibbonDetailsSmall { get => GetSmallImage("RibbonDetails", null); }
        /// <summary>
        /// The Medium getter for this key is declared before its Large counterpart. Both pass the
        /// same key string, and declaration order has no effect on either.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonDaldevelSendMedium { get => GetMediumImage("RibbonDaldevelSend"); }
        public static Daldevel.Drawing.Image RibbonDaldevelSendLarge { get => GetLargeImage("RibbonDaldevelSend", null); }
        public static Daldevel.Drawing.Image RibbonDiagnosticLarge { get => GetLargeImage("RibbonDiagnostic", null); }
        public static Daldevel.Drawing.Image RibbonDiagnosticSmall { get => GetSmallImage("RibbonDiagnostic", null); }
        public static Daldevel.Drawing.Image RibbonDisconnectLarge { get => GetLargeImage("RibbonDisconnect", null); }
        public static Daldevel.Drawing.Image RibbonDisconnectMedium { get => GetMediumImage("RibbonDisconnect"); }
        public static Daldevel.Drawing.Image RibbonDisconnectSmall { get => GetSmallImage("RibbonDisconnect", null); }
        public static Daldevel.Drawing.Image RibbonDockLarge { get => GetLargeImage("RibbonDock", null); }
        public static Daldevel.Drawing.Image RibbonDockSmall { get => GetSmallImage("RibbonDock", null); }
        public static Daldevel.Drawing.Image RibbonDocumentLarge { get => GetLargeImage("RibbonDocument", null); }
        public static Daldevel.Drawing.Image RibbonDocumentSmall { get => GetSmallImage("RibbonDocument", null); }
        public static Daldevel.Drawing.Image RibbonDownArrowLarge { get => GetLargeImage("RibbonDownArrow", null); }
        public static Daldevel.Drawing.Image RibbonDownArrowSmall { get => GetSmallImage("RibbonDownArrow", null); }
        /// <summary>
        /// The download key is served through GetMediumImage and GetSmallImage. The medium call
        /// takes the key only, and the small call adds null.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonDownloadMedium { get => GetMediumImage("RibbonDownload"); }
        public static Daldevel.Drawing.Image RibbonDownloadSmall { get => GetSmallImage("RibbonDownload", null); }
        /// <summary>
        /// The key "RibbonDPS" is used as written, and both sizes request it.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonDPSLarge { get => GetLargeImage("RibbonDPS", null); }
        public static Daldevel.Drawing.Image RibbonDPSSmall { get => GetSmallImage("RibbonDPS", null); }
        public static Daldevel.Drawing.Image RibbonDuoPasscodeLarge { get => GetLargeImage("RibbonDuoPasscode", null); }
        public static Daldevel.Drawing.Image RibbonDuoPasscodeSmall { get => GetSmallImage("RibbonDuoPasscode", null); }
        public static Daldevel.Drawing.Image RibbonDuoPhoneLarge { get => GetLargeImage("RibbonDuoPhone", null); }
        public static Daldevel.Drawing.Image RibbonDuoPhoneSmall { get => GetSmallImage("RibbonDuoPhone", null); }
        public static Daldevel.Drawing.Image RibbonDuoPushLarge { get => GetLargeImage("RibbonDuoPush", null); }
        public static Daldevel.Drawing.Image RibbonDuoPushSmall { get => GetSmallImage("RibbonDuoPush", null); }
        /// <summary>
        /// The select-device pair, on this line and the next, requests "RibbonFocus" instead of a
        /// key derived from its own name. It therefore shares that image with any other getter that
        /// loads "RibbonFocus".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonDuoSelectDeviceLarge { get => GetLargeImage("RibbonFocus", null); }
        public static Daldevel.Drawing.Image RibbonDuoSelectDeviceSmall { get => GetSmallImage("RibbonFocus", null); }
        public static Daldevel.Drawing.Image RibbonDuoSmsLarge { get => GetLargeImage("RibbonDuoSms", null); }
        public static Daldevel.Drawing.Image RibbonDuoSmsSmall { get => GetSmallImage("RibbonDuoSms", null); }
        /// <summary>
        /// "RibbonDisconnected" is a separate key from "RibbonDisconnect" above. The two sets of
        /// properties can show different images even though their names differ by only two letters.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonDisconnectedLarge { get => GetLargeImage("RibbonDisconnected", null); }
        public static Daldevel.Drawing.Image RibbonDisconnectedSmall { get => GetSmallImage("RibbonDisconnected", null); }
        public static Daldevel.Drawing.Image RibbonDuplicateLarge { get => GetLargeImage("RibbonDuplicate", null); }
        public static Daldevel.Drawing.Image RibbonDuplicateSmall { get => GetSmallImage("RibbonDuplicate", null); }
        /// <summary>
        /// The key "RibbonDWL" is used as written for both sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonDWLLarge { get => GetLargeImage("RibbonDWL", null); }
        public static Daldevel.Drawing.Image RibbonDWLSmall { get => GetSmallImage("RibbonDWL", null); }
        /// <summary>
        /// The batch-action pair passes "RibbonEditBatch", the same key as the RibbonEditBatch pair
        /// two lines below. With the same loader and argument, RibbonEditBatchActionLarge and
        /// RibbonEditBatchLarge make identical calls.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonEditBatchActionLarge { get => GetLargeImage("RibbonEditBatch", null); }
        public static Daldevel.Drawing.Image RibbonEditBatchActionSmall { get => GetSmallImage("RibbonEditBatch", null); }
        /// <summary>
        /// This pair makes the same calls as the batch-action pair above. Changing the key here
        /// without changing it there would make the two sets of buttons show different artwork.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonEditBatchLarge { get => GetLargeImage("RibbonEditBatch", null); }
        public static Daldevel.Drawing.Image RibbonEditBatchSmall { get => GetSmallImage("RibbonEditBatch", null); }
        public static Daldevel.Drawing.Image RibbonEditGroupLarge { get => GetLargeImage("RibbonEditGroup", null); }
        public static Daldevel.Drawing.Image RibbonEditGroupSmall { get => GetSmallImage("RibbonEditGroup", null); }
        /// <summary>
        /// The edit key has all three sizes. RibbonEditLarge and RibbonEditSmall call their loaders
        /// with null, and RibbonEditMedium calls GetMediumImage("RibbonEdit").
        /// </summary>
        public static Daldevel.Drawing.Image RibbonEditLarge { get => GetLargeImage("RibbonEdit", null); }
        public static Daldevel.Drawing.Image RibbonEditMedium { get => GetMediumImage("RibbonEdit"); }
        public static Daldevel.Drawing.Image RibbonEditSmall { get => GetSmallImage("RibbonEdit", null); }
        /// <summary>
        /// The edit-tags key is requested through GetLargeImage with null, following the plain rule
        /// of the property name minus its Large suffix.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonEditTagsLarge { get => GetLargeImage("RibbonEditTags", null); }
    }
}
