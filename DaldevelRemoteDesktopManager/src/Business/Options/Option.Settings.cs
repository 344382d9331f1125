using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business.Options;

/// <summary>
/// The settings the constructor fills, the terminal palette, and the
/// settings other parts of the program read or change.
/// </summary>
public partial class Option
{
    #region Settings filled by the constructor

    [DefaultValue(true)]
    public bool ForceRestoreWithDesktopShortcut { get; set; }

    public OptionUILayout UILayoutOption { get; set; }

    [DefaultValue(true)]
    public bool IncludeDocumentsInFilter { get; set; }

    [DefaultValue(true)]
    public bool IncludeContactsInFilter { get; set; }

    [DefaultValue(true)]
    public bool IncludeCredentialsInFilter { get; set; }

    [DefaultValue(true)]
    public bool IncludeSessionToolsInFilter { get; set; }

    [DefaultValue(true)]
    public bool IncludeSessionsInFilter { get; set; }

    [DefaultValue(true)]
    public bool IncludeShortcutsInFilter { get; set; }

    [DefaultValue(true)]
    public bool IncludeVPNInFilter { get; set; }

    [DefaultValue(true)]
    public bool IncludeDataEntryInFilter { get; set; }

    [DefaultValue(true)]
    public bool IncludeSyncInFilter { get; set; }

    [DefaultValue(true)]
    public bool IncludeExpiredEntryInReport { get; set; }

    [DefaultValue(true)]
    public bool IncludeExpiredWarrantyInReport { get; set; }

    [DefaultValue(true)]
    public bool IncludeExpiredSoftwareRenewalInReport { get; set; }

    [DefaultValue(true)]
    public bool IncludeStatusMessageInReport { get; set; }

    [DefaultValue(true)]
    public bool IncludeExpiredPassportInReport { get; set; }

    [DefaultValue(true)]
    public bool IncludeExpiringEntryInReport { get; set; }

    [DefaultValue(true)]
    public bool IncludeExpiringWarrantyInReport { get; set; }

    [DefaultValue(true)]
    public bool IncludeExpiringSoftwareRenewalInReport { get; set; }

    [DefaultValue(true)]
    public bool IncludeExpiringPassportInReport { get; set; }

    [DefaultValue(3)]
    public int IsOnlineVPNPacketCount { get; set; }

    [DefaultValue(true)]
    public bool AppActivateAutoFocus { get; set; }

    [DefaultValue(true)]
    public bool AutoFocusDashboard { get; set; }

    [DefaultValue(true)]
    public bool AutoFocusTabOnItemSelect { get; set; }

    [DefaultValue(true)]
    public bool AutoFocusItemOnTabSelect { get; set; }

    [DefaultValue(true)]
    public bool ForceFullReconnectWithRDPGateway { get; set; }

    [DefaultValue(100)]
    public int ClipboardSecureCopyDelay { get; set; }

    [DefaultValue(ClipboardCopyMethod.Native)]
    public ClipboardCopyMethod ClipboardCopy { get; set; }

    [DefaultValue(CredentialCopyOptionMode.Both)]
    public CredentialCopyOptionMode CredentialCopyOption { get; set; }

    [DefaultValue(DefaultBoolean.Enable)]
    public DefaultBoolean DefaultConnectionTabVisibility { get; set; }

    [DefaultValue(DateFilter.All)]
    public DateFilter LocalLogDateFilter { get; set; }

    [DefaultValue(true)]
    public bool LocalLogDateUsed { get; set; }

    [DefaultValue("")]
    public string LocalLogVersion { get; set; }

    [DefaultValue("")]
    public string LocalLogMessage { get; set; }

    [DefaultValue(LocalLogRecordType.ApplicationOnly)]
    public LocalLogRecordType LocalLogRecord { get; set; }

    [DefaultValue(DateFilter.All)]
    public DateFilter LogConnectionDateFilter { get; set; }

    [DefaultValue(DateFilter.All)]
    public DateFilter LogGlobalDateFilter { get; set; }

    [DefaultValue(true)]
    public bool ReOpenLastDatasource { get; set; }

    [DefaultValue(true)]
    public bool UseDefaultRegistration { get; set; }

    [DefaultValue(true)]
    public bool ServerRemoteManagementWebBrowserEmbedded { get; set; }

    [DefaultValue("en-US")]
    public string CurrentLanguage { get; set; }

    [DefaultValue(null)]
    public string ApplicationPassword { get; set; }

    [DefaultValue(false)]
    public bool ApplicationPasswordEncrypt { get; set; }

    [DefaultValue("")]
    public string EncryptionInfo { get; set; }

    [DefaultValue("")]
    public string ApplicationLogPath { get; set; }

    [DefaultValue("")]
    public string AutoUpdateSuffix { get; set; }

    [DefaultValue("")]
    public string DefaultScreenShotFolder { get; set; }

    [DefaultValue("")]
    public string DefaultSaveAsDocumentPath { get; set; }

    [DefaultValue("")]
    public string DownloadRecordingPath { get; set; }

    [DefaultValue("")]
    public string DefaultImagePath { get; set; }

    [DefaultValue("")]
    public string DefaultTemplatePath { get; set; }

    [DefaultValue("")]
    public string LastOpenedPlayList { get; set; }

    [DefaultValue("")]
    public string RDMOUserName { get; set; }

    [DefaultValue("")]
    public string SelectedNewEntryItem { get; set; }

    [DefaultValue("")]
    public string CheckForUpdateVersionToSkip { get; set; }

    [DefaultValue(60)]
    public int AutoRefreshStateInterval { get; set; }

    [DefaultValue(true)]
    public bool LoadSessionToolInSessions { get; set; }

    [DefaultValue(true)]
    public bool UseConnectionLoaderManager { get; set; }

    [DefaultValue(1)]
    public int ProfilerLevel { get; set; }

    [DefaultValue(true)]
    public bool ProfilerShowByThread { get; set; }

    public DataSources.TodoFilterOption TodoFilterOption { get; set; }

    [DefaultValue(true)]
    public bool CheckForUpdateAtStartup { get; set; }

    [DefaultValue(PingConnectionMode.Icmp)]
    public PingConnectionMode PingConnectionMode { get; set; }

    [DefaultValue("")]
    public string RDClientAdditionalParameters { get; set; }

    [DefaultValue("")]
    public string RDClientInstallationPath { get; set; }

    [DefaultValue("")]
    public string ErrorName { get; set; }

    [DefaultValue("")]
    public string ErrorCompany { get; set; }

    [DefaultValue("")]
    public string ErrorEmail { get; set; }

    [DefaultValue(true)]
    public bool UseTempFolder { get; set; }

    [DefaultValue(true)]
    public bool ConfirmExit { get; set; }

    [DefaultValue(true)]
    public bool ShowSplashscreen { get; set; }

    [DefaultValue(true)]
    public bool ShowFavoriteInConnectionList { get; set; }

    [DefaultValue(LogConnectionType.All)]
    public LogConnectionType LogConnection { get; set; }

    [DefaultValue(100)]
    public int PingTimeout { get; set; }

    [DefaultValue(500)]
    public int PingContinuousWaitTime { get; set; }

    [DefaultValue(PingConnectionMethod.Icmp)]
    public PingConnectionMethod PingConnectionMethod { get; set; }

    [DefaultValue(true)]
    public bool PortGeneratorBoundaries { get; set; }

    [DefaultValue(1024)]
    public int PortGeneratorFromValue { get; set; }

    [DefaultValue(65535)]
    public int PortGeneratorToValue { get; set; }

    [DefaultValue(true)]
    public bool ShowSubTemplateInAddEntry { get; set; }

    [DefaultValue(1)]
    public int BatchOpenWaitInterval { get; set; }

    [DefaultValue(10)]
    public int FilterMaxItem { get; set; }

    [DefaultValue(10)]
    public int MRUMaxItem { get; set; }

    [DefaultValue(10)]
    public int MRUPasswordPatternMaxItem { get; set; }

    [DefaultValue(10)]
    public int QuickConnectMaxItem { get; set; }

    [DefaultValue(10)]
    public int LogMessageFilterMaxItem { get; set; }

    [DefaultValue(10)]
    public int LogOnOpenCommentsFilterMaxItem { get; set; }

    [DefaultValue(10)]
    public int LogOnCloseCommentsFilterMaxItem { get; set; }

    [DefaultValue("Quick connect - ")]
    public string QuickConnectPrefix { get; set; }

    [DefaultValue(94)]
    public int ScreenshotJpegQuality { get; set; }

    [DefaultValue(10000)]
    public int OpenedConnectionAutoRefreshInterval { get; set; }

    [DefaultValue(false)]
    public bool RefreshBeforeEdit { get; set; }

    [DefaultValue("https://vendor.example/products.htm")]
    public string UpdateRepositoryUri { get; set; }

    [DefaultValue("")]
    public string DefaultMD5Hash { get; set; }

    [DefaultValue(true)]
    public bool EnsureKeePassPresent { get; set; }

    [DefaultValue(60)]
    public int KeePassDelay { get; set; }

    [DefaultValue(KeePassNameFilteringMode.StartsWith)]
    public KeePassNameFilteringMode KeePassNameFilteringMode { get; set; }

    [DefaultValue(DefaultBoolean.Use)]
    public DefaultBoolean KeePassNameFilteringCaseSensitive { get; set; }

    [DefaultValue(TriStateBoolean.Use)]
    public TriStateBoolean KeePassFileChecking { get; set; }

    [DefaultValue(true)]
    public bool KeepDaldevelAccountLoggedIn { get; set; }

    [DefaultValue(true)]
    public bool TreeViewFullRowSelect { get; set; }

    [DefaultValue(850)]
    public int CommandLineCodePage { get; set; }

    [DefaultValue(2000)]
    public int KeepOpenedOnDisconnectPingWait { get; set; }

    [DefaultValue(true)]
    public bool PlayListConfirmationAtStartup { get; set; }

    [DefaultValue(310)]
    public int EmbeddedSplitterDistance { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludeDataSources { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludeVaults { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludeFilter { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludeMaximize { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludeMRU { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludeOpenedSessions { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludePlayList { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludeRestore { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludeSessions { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludeQuickConnect { get; set; }

    [DefaultValue(true)]
    public bool TrayiconIncludeExternalTools { get; set; }

    [DefaultValue(true)]
    public bool GrabInput { get; set; }

    [DefaultValue(true)]
    public bool QuickConnectSorted { get; set; }

    [DefaultValue("RDP")]
    public string QuickConnectType { get; set; }

    [DefaultValue(true)]
    public bool AutoCloseTabOnDisconnect { get; set; }

    [DefaultValue(true)]
    public bool UseRDPGenericCredential { get; set; }

    [DefaultValue(true)]
    public bool UseRDPGatewayGenericCredential { get; set; }

    [DefaultValue(true)]
    public bool ResetNavigationPaneLayout { get; set; }

    [DefaultValue(true)]
    public bool ResetFilterSettings { get; set; }

    [DefaultValue(true)]
    public bool ResetQuickAccessToolBarLayout { get; set; }

    [DefaultValue(true)]
    public bool ResetWindowsLayout { get; set; }

    [DefaultValue(true)]
    public bool ResetTreeColumns { get; set; }

    [DefaultValue(true)]
    public bool ResetFormsPlacement { get; set; }

    [DefaultValue(true)]
    public bool ShowHeaderSectionPane { get; set; }

    [DefaultValue(true)]
    public bool ShowFooterSectionPane { get; set; }

    [DefaultValue(true)]
    public bool ShowSessionSectionPane { get; set; }

    [DefaultValue(true)]
    public bool ShowTabbedSectionPane { get; set; }

    [DefaultValue(true)]
    public bool ShowTabbedGroupSectionPane { get; set; }

    [DefaultValue(true)]
    public bool ShowTabbedGroupSectionBar { get; set; }

    [DefaultValue(true)]
    public bool ShowDashboardSectionPane { get; set; }

    [DefaultValue(true)]
    public bool ShowTopSectionPane { get; set; }

    [DefaultValue(true)]
    public bool ShowStatusBar { get; set; }

    [DefaultValue(true)]
    public bool FavoriteShowSubConnections { get; set; }

    [DefaultValue(true)]
    public bool UseSQLConnection { get; set; }

    [DefaultValue(true)]
    public bool ShowTabTitleInApplicationBar { get; set; }

    [DefaultValue("")]
    public string ApplicationNameOverride { get; set; }

    [DefaultValue(1200)]
    public int EmbeddedDelay { get; set; }

    [DefaultValue(true)]
    public bool UseBoldFontInTreeView { get; set; }

    [DefaultValue(true)]
    public bool CheckOpenedConnectionOnClose { get; set; }

    [DefaultValue(true)]
    public bool CheckCheckedOutConnectionOnClose { get; set; }

    [DefaultValue(RDPScreenSizingMode.DynamicFieldAndResolution)]
    public RDPScreenSizingMode RDPScreenSizingMode { get; set; }

    [DefaultValue(RDPVersion.Decide)]
    public RDPVersion RDPVersion { get; set; }

    [DefaultValue(RDPLogOffMethod.MacroSend)]
    public RDPLogOffMethod RDPLogOffMethod { get; set; }

    [DefaultValue(RDPLogOffMacroType.CtrlAltDel)]
    public RDPLogOffMacroType RDPLogOffMacroType { get; set; }

    [DefaultValue(DefaultBoolean.Use)]
    public DefaultBoolean RDPLogOffWhenDisconnecting { get; set; }

    [DefaultValue("")]
    public string RDPKeyboardLayout { get; set; }

    [DefaultValue(true)]
    public bool UseSmartReconnectAction { get; set; }

    [DefaultValue(5)]
    public int VPNExistingSessionWaitTime { get; set; }

    [DefaultValue(300)]
    public int DetailsRefreshDelay { get; set; }

    public ProxySettings DefaultProxy { get; set; }

    [DefaultValue(240)]
    public int VirtualMachineThumbnailHeight { get; set; }

    [DefaultValue(320)]
    public int VirtualMachineThumbnailWidth { get; set; }

    [DefaultValue("")]
    public string DefaultMailToSubject { get; set; }

    [DefaultValue("")]
    public string DefaultMailToBody { get; set; }

    [DefaultValue("")]
    public string DefaultPlayList { get; set; }

    [DefaultValue(UIElementVisibility.DynamicAffectedByFilter)]
    public UIElementVisibility TaskbarVisibility { get; set; }

    [DefaultValue(UIElementVisibility.DynamicAffectedByFilter)]
    public UIElementVisibility TrayiconVisibility { get; set; }

    public DateTime CreationDate { get; set; }

    [DefaultValue(true)]
    public bool MultiOpenConnectionWarning { get; set; }

    [DefaultValue(1)]
    public int MultiOpenConnectionWarningCount { get; set; }

    [DefaultValue("")]
    public string TeamViewerManagerDatabaseInfo { get; set; }

    [DefaultValue(true)]
    public bool TeamViewerIsIDAutoFormated { get; set; }

    [DefaultValue(true)]
    public bool LoadSubConnectionInTreeView { get; set; }

    [DefaultValue(true)]
    public bool ClearRDPPasswordOnDisconnect { get; set; }

    [DefaultValue("")]
    public string GoogleAuthenticatorAccountNameOverride { get; set; }

    [DefaultValue("")]
    public string RoboFormDevideId { get; set; }

    [DefaultValue(ConnectionDisplayMode.DockedInTheTab)]
    public ConnectionDisplayMode AMTKVMDisplayMode { get; set; }

    [DefaultValue(VNCType.TightVNC)]
    public VNCType AMTKVMVNCType { get; set; }

    [DefaultValue(IntelAMTKVMRedirectionType.VNC)]
    public IntelAMTKVMRedirectionType AMTKVMRedirectionType { get; set; }

    [DefaultValue(VNCSelectDisplayMode.Custom)]
    public VNCSelectDisplayMode DefaultVNCSelectDisplayMode { get; set; }

    [DefaultValue(true)]
    public bool UseDirectXRenderingInVNC { get; set; }

    [DefaultValue(ConnectionDisplayMode.DockedInTheTab)]
    public ConnectionDisplayMode AMTDisplayMode { get; set; }

    [DefaultValue(IntelAMTWebSecurityType.None)]
    public IntelAMTWebSecurityType AMTWebSecurityType { get; set; }

    [DefaultValue(IntelAMTAuthMethodType.Digest)]
    public IntelAMTAuthMethodType AMTWebAuthMethodType { get; set; }

    [DefaultValue(true)]
    public bool ShareUsageData { get; set; }

    [DefaultValue(AmazonRegionEndpoint.US_EAST_1)]
    public AmazonRegionEndpoint DefaultAWSConsoleRegion { get; set; }

    [DefaultValue(10)]
    public int SynchronizerAutomaticRefreshTimer { get; set; }

    [DefaultValue(10)]
    public int CheckForServerAvailabilityRefreshTimer { get; set; }

    [DefaultValue(true)]
    public bool SynchronizerEnableExecution { get; set; }

    [DefaultValue(19443)]
    public int HttpBrowserLinkerRDMPort { get; set; }

    [DefaultValue(WebBrowserExtensionMode.Auto)]
    public WebBrowserExtensionMode WebBrowserExtensionMode { get; set; }

    [DefaultValue(true)]
    public bool ConfirmOnDragAndDropMove { get; set; }

    [DefaultValue(7)]
    public int WakeOnLanPort { get; set; }

    [DefaultValue(10)]
    public int WakeOnLanAutoCloseMessageSeconds { get; set; }

    [DefaultValue(true)]
    public bool WakeOnLanAutoCloseMessage { get; set; }

    [DefaultValue(5)]
    public int PortScanTimeout { get; set; }

    [DefaultValue(IntelAMTKVMRedirectionType.VNC)]
    public IntelAMTKVMRedirectionType IntelAMTKVMRedirectionType { get; set; }

    [DefaultValue("")]
    public string TrueKeyDeviceToken { get; set; }

    [DefaultValue("")]
    public string TrueKeyDeviceID { get; set; }

    [DefaultValue(true)]
    public bool OpenSessionShortcutSilent { get; set; }

    [DefaultValue(300)]
    public int FilterInterval { get; set; }

    [DefaultValue(10)]
    public int ClearClipboardDelay { get; set; }

    [DefaultValue(7)]
    public int NotificationDelay { get; set; }

    [DefaultValue(60)]
    public int NotificationDontShowExpiredAfterCount { get; set; }

    [DefaultValue(true)]
    public bool RibbonExpanded { get; set; }

    [DefaultValue(true)]
    public bool DefaultOpenEmbedded { get; set; }

    [DefaultValue(true)]
    public bool ShowCredentialInTrayIcon { get; set; }

    [DefaultValue(ItemTypeEnum.Folder)]
    public ItemTypeEnum SelectedNewEntryNode { get; set; }

    [DefaultValue(ConnectionDisplayMode.Fullscreen)]
    public ConnectionDisplayMode DefaultDataEntryDisplayMode { get; set; }

    [DefaultValue(DataSourceLocation.Registry)]
    public DataSourceLocation DataSourceLocation { get; set; }

    [DefaultValue(RepositoryLocation.ApplicationDataFolder)]
    public RepositoryLocation RepositoryLocation { get; set; }

    [DefaultValue(20)]
    public int TreeViewItemHeight { get; set; }

    [DefaultValue(true)]
    public bool UseConnectionColorInTabText { get; set; }

    [DefaultValue(true)]
    public bool ShowWelcomePage { get; set; }

    [DefaultValue(true)]
    public bool ShowDataSourceNameInTreeView { get; set; }

    [DefaultValue(true)]
    public bool LogGlobalDateUsed { get; set; }

    [DefaultValue("")]
    public string LogGlobalGroupName { get; set; }

    [DefaultValue("")]
    public string LogGlobalMachineName { get; set; }

    [DefaultValue("")]
    public string LogGlobalMessage { get; set; }

    [DefaultValue("")]
    public string LogGlobalOnOpenComments { get; set; }

    [DefaultValue("")]
    public string LogGlobalOnCloseComments { get; set; }

    [DefaultValue("")]
    public string LogGlobalUserName { get; set; }

    [DefaultValue(true)]
    public bool ShowFilterDialogOnDoubleClick { get; set; }

    [DefaultValue(true)]
    public bool IncludeKeywordInFilter { get; set; }

    [DefaultValue(true)]
    public bool ClearFilterWhenOpeningPrivateVault { get; set; }

    [DefaultValue(true)]
    public bool KeepSelectionOnClearFilter { get; set; }

    [DefaultValue(400)]
    public int LogMeInProcessTime { get; set; }

    [DefaultValue("localhost")]
    public string DefaultCertificateCommonName { get; set; }

    [DefaultValue(CertificateKeySize.Size2048Bits)]
    public CertificateKeySize DefaultCertificateKeySize { get; set; }

    [DefaultValue(2)]
    public int TodoRefreshDelay { get; set; }

    [DefaultValue(RDPClientSpec.FreeRDP)]
    public RDPClientSpec DefaultRDPClientSpec { get; set; }

    [DefaultValue(ConnectionDisplayMode.Fullscreen)]
    public ConnectionDisplayMode RDPDisplayMode { get; set; }

    [DefaultValue(DisplayMonitor.UseAllMonitors)]
    public DisplayMonitor RDPDisplayMonitor { get; set; }

    [DefaultValue(ApplicationIntegrationMode.Inline)]
    public ApplicationIntegrationMode RDPApplicationIntegrationMode { get; set; }

    [DefaultValue(DefaultBoolean.Use)]
    public DefaultBoolean RDPLoadAddOnsMode { get; set; }

    [DefaultValue(true)]
    public bool RDPReconnectOnWorkAreaMonitorChange { get; set; }

    [DefaultValue(FreeRDPGatewayTransport.AutoDetect)]
    public FreeRDPGatewayTransport FreeRDPGatewayTransport { get; set; }

    [DefaultValue(FreeRDPCodecLevel.VerySlowNetwork)]
    public FreeRDPCodecLevel FreeRDPCodecLevel { get; set; }

    [DefaultValue(DefaultBoolean.Use)]
    public DefaultBoolean RDPSendInputAsUnicode { get; set; }

    [DefaultValue(0)]
    public int RDPCustomWidth { get; set; }

    [DefaultValue(0)]
    public int RDPCustomHeight { get; set; }

    [DefaultValue(RDPAudioQualityMode.Local)]
    public RDPAudioQualityMode AudioQualityMode { get; set; }

    [DefaultValue(9000)]
    public int RDPTcpAcknowledgementTimeout { get; set; }

    [DefaultValue(30)]
    public int NotificationExpiringDays { get; set; }

    [DefaultValue(30)]
    public int NotificationExpiringPassportDays { get; set; }

    [DefaultValue(30)]
    public int NotificationExpiringWarrantyDays { get; set; }

    [DefaultValue(30)]
    public int NotificationExpiringSoftwareRenewalDays { get; set; }

    [DefaultValue(7)]
    public int NotificationTodoDueDays { get; set; }

    [DefaultValue(true)]
    public bool EnablePluginsInEmbeddedChrome { get; set; }

    [DefaultValue(GroupDashboardDisplayMode.Size128x96)]
    public GroupDashboardDisplayMode GroupDashboardDisplayMode { get; set; }

    [DefaultValue(250)]
    public int GroupDashboardDisplayMax { get; set; }

    [DefaultValue(4000)]
    public int PowerShellBufferSizeRows { get; set; }

    [DefaultValue(192)]
    public int PowerShellBufferSizeCols { get; set; }

    [DefaultValue(84)]
    public int PowerShellWindowSizeRows { get; set; }

    [DefaultValue(192)]
    public int PowerShellWindowSizeCols { get; set; }

    [DefaultValue(PowerShellExecutionMode.NoProfile)]
    public PowerShellExecutionMode PowerShellExecutionMode { get; set; }

    public PowerShellMode PowerShellMode { get; set; }

    [DefaultValue(12)]
    public int TerminalFontSize { get; set; }

    [DefaultValue(true)]
    public bool UsePuttyActiveX { get; set; }

    [DefaultValue(" - Copy")]
    public string DuplicateEntrySuffix { get; set; }

    [DefaultValue(DuplicateEntrySuffixMethod.None)]
    public DuplicateEntrySuffixMethod DuplicateEntrySuffixMethod { get; set; }

    [DefaultValue(" - 000")]
    public string DuplicateEntryStartAtFormat { get; set; }

    [DefaultValue("")]
    public string WakeOnLANBroadcastIPAddress { get; set; }

    [DefaultValue(OpenConnectionMode.Default)]
    public OpenConnectionMode NavBarDefaultOpenConnectionMode { get; set; }

    [DefaultValue(true)]
    public bool CapitalizeRibbonTitles { get; set; }

    [DefaultValue(RemoteEventLog.Application)]
    public RemoteEventLog RemoteEventLog { get; set; }

    [DefaultValue(RemoteEventType.All)]
    public RemoteEventType RemoteEventType { get; set; }

    [DefaultValue(DateFilter.AllUpToNow)]
    public DateFilter RemoteEventDateFilter { get; set; }

    [DefaultValue(AutoUpdateType.Stable)]
    public AutoUpdateType CheckForUpdateType { get; set; }

    [DefaultValue(DateFilter.AllUpToNow)]
    public DateFilter LoginAttemptDateFilter { get; set; }

    public TerminalOption Terminal { get; set; }

    public InventoryOption Inventory { get; set; }

    [DefaultValue(VideoRecorderFrameSize.FullScreen)]
    public VideoRecorderFrameSize VideoRecorderFrameSize { get; set; }

    [DefaultValue(5)]
    public int VideoRecorderFrameRate { get; set; }

    [DefaultValue(true)]
    public bool VideoRecorderShowCursor { get; set; }

    [DefaultValue(true)]
    public bool VideoRecorderOpenFileLocation { get; set; }

    [DefaultValue(VideoRecorderSource.Host)]
    public VideoRecorderSource VideoRecorderSource { get; set; }

    [DefaultValue(true)]
    public bool ContextMenuIncludeFavorite { get; set; }

    [DefaultValue(true)]
    public bool ContextMenuIncludePlayList { get; set; }

    [DefaultValue(true)]
    public bool ContextMenuIncludeImportExport { get; set; }

    [DefaultValue(true)]
    public bool ContextMenuIncludeTreeView { get; set; }

    [DefaultValue(true)]
    public bool ContextMenuIncludeProperties { get; set; }

    public ConnectionCopyParameters CopyOptionParameters { get; set; }

    [DefaultValue(PasswordManagerProFilterMode.Both)]
    public PasswordManagerProFilterMode PasswordManagerProFilterMode { get; set; }

    [DefaultValue(true)]
    public bool LastPassIsDesktopMode { get; set; }

    [DefaultValue(true)]
    public bool PromptForCredentialsOnEmptyPrivateVaultSearchResult { get; set; }

    [DefaultValue(true)]
    public bool SearchForSimilarCredentialsOnEmptyPrivateVaultSearchResult { get; set; }

    [DefaultValue(CloseAllConnectionAction.All)]
    public CloseAllConnectionAction CloseAllConnectionAction { get; set; }

    [DefaultValue(true)]
    public bool FavoriteListViewShowGroups { get; set; }

    [DefaultValue(true)]
    public bool ErrorIncludeDiagnostic { get; set; }

    [DefaultValue(DefaultBoolean.Use)]
    public DefaultBoolean ForceLocalhostWithDynamicPort { get; set; }

    [DefaultValue(false)]
    public bool NewTwoFactorUpgrade { get; set; }

    [DefaultValue(true)]
    public bool DisableUserGravatar { get; set; }

    [DefaultValue(5)]
    public int AutoLockTimeOut
    {
        get => autoLockTimeOut;
        set => autoLockTimeOut = value;
    }

    [DefaultValue("https://cloud.vendor.example")]
    public string RDMOUrl
    {
        get => rdmoUrl;
        set => rdmoUrl = value;
    }

    #endregion

    #region SSH terminal palette

    [DefaultValue(COLOR_DEFAULT_BACKGROUND)]
    public string SSHTerminalColorDefaultBackground { get; set; }

    [DefaultValue(COLOR_DEFAULT_FOREGROUND)]
    public string SSHTerminalColorDefaultForeground { get; set; }

    [DefaultValue(COLOR_CURSOR_COLOR)]
    public string SSHTerminalColorCursorBackground { get; set; }

    [DefaultValue(COLOR_CURSOR_TEXT)]
    public string SSHTerminalColorCursorForeground { get; set; }

    [DefaultValue(COLOR_ANSI_BLACK)]
    public string SSHTerminalColorNormalBlack { get; set; }

    [DefaultValue(COLOR_ANSI_RED)]
    public string SSHTerminalColorNormalRed { get; set; }

    [DefaultValue(COLOR_ANSI_GREEN)]
    public string SSHTerminalColorNormalGreen { get; set; }

    [DefaultValue(COLOR_ANSI_YELLOW)]
    public string SSHTerminalColorNormalYellow { get; set; }

    [DefaultValue(COLOR_ANSI_BLUE)]
    public string SSHTerminalColorNormalBlue { get; set; }

    [DefaultValue(COLOR_ANSI_MAGENTA)]
    public string SSHTerminalColorNormalMagenta { get; set; }

    [DefaultValue(COLOR_ANSI_CYAN)]
    public string SSHTerminalColorNormalCyan { get; set; }

    [DefaultValue(COLOR_ANSI_WHITE)]
    public string SSHTerminalColorNormalWhite { get; set; }

    [DefaultValue(COLOR_ANSI_BLACK_BOLD)]
    public string SSHTerminalColorBrightBlack { get; set; }

    [DefaultValue(COLOR_ANSI_RED_BOLD)]
    public string SSHTerminalColorBrightRed { get; set; }

    [DefaultValue(COLOR_ANSI_GREEN_BOLD)]
    public string SSHTerminalColorBrightGreen { get; set; }

    [DefaultValue(COLOR_ANSI_YELLOW_BOLD)]
    public string SSHTerminalColorBrightYellow { get; set; }

    [DefaultValue(COLOR_ANSI_BLUE_BOLD)]
    public string SSHTerminalColorBrightBlue { get; set; }

    [DefaultValue(COLOR_ANSI_MAGENTA_BOLD)]
    public string SSHTerminalColorBrightMagenta { get; set; }

    [DefaultValue(COLOR_ANSI_CYAN_BOLD)]
    public string SSHTerminalColorBrightCyan { get; set; }

    [DefaultValue(COLOR_ANSI_WHITE_BOLD)]
    public string SSHTerminalColorBrightWhite { get; set; }

    #endregion

    #region Settings read elsewhere

    [DefaultValue(false)]
    public bool AllowMultipleConnectionPerSession { get; set; }

    [DefaultValue(true)]
    public bool AllowSpecialOpenInDashboard { get; set; } = true;

    [DefaultValue(true)]
    public bool AllowSwitchDisplayOpenInDashboard { get; set; } = true;

    [DefaultValue(EventMessagePromptMode.Default)]
    public EventMessagePromptMode BeforeConnectionEventMessagePromptMode { get; set; }

    [DefaultValue(false)]
    public bool CheckForServerCertificateRevocation { get; set; }

    [DefaultValue(false)]
    public bool CheckForUpdateIncludeBeta { get; set; }

    /// <summary>
    /// The array is kept as given; the stored list is replaced by its items.
    /// </summary>
    public string[] ConnectionStatusReportSelectedStatusIDs
    {
        get => connectionStatusReportSelectedStatusIDs.ToArray();
        set
        {
            connectionStatusReportSelectedStatusIDs.Clear();
            if (value != null)
            {
                connectionStatusReportSelectedStatusIDs.AddRange(value);
            }
        }
    }

    [DefaultValue(false)]
    public bool CopyOptionResolveVariables { get; set; }

    /// <summary>
    /// Off (None) by default; each level includes the levels before it.
    /// </summary>
    [DefaultValue(DebugLevel.None)]
    public DebugLevel DebugLevel { get; set; }

    [DefaultValue(DefaultEntryAction.Details)]
    public DefaultEntryAction DefaultContactAction { get; set; }

    [DefaultValue(FtpApplication.Default)]
    public FtpApplication DefaultFtpApplication { get; set; }

    [DefaultValue(WebBrowserApplication.Default)]
    public WebBrowserApplication DefaultLogMeInApplication { get; set; }

    [DefaultValue(DefaultEntryAction.Details)]
    public DefaultEntryAction DefaultMacroAction { get; set; }

    [DefaultValue(VNCType.TightVNC)]
    public VNCType DefaultVNCApplication { get; set; }

    [DefaultValue(WebBrowserApplication.Default)]
    public WebBrowserApplication DefaultWebBrowserApplication { get; set; }

    /// <summary>
    /// Folders searched for external programs, by program name.
    /// </summary>
    public List<CustomInstallationPath> CustomInstallationPaths => customInstallationPathList;

    [DefaultValue(false)]
    public bool DisableAllEvents { get; set; }

    [DefaultValue(false)]
    public bool DisableAutoUpdate { get; set; }

    [DefaultValue(false)]
    public bool DisableCustomImages { get; set; }

    [DefaultValue(false)]
    public bool DisableExecuteTypingMacroBalloon { get; set; }

    [DefaultValue(false)]
    public bool DisableMultiThreadLoading { get; set; }

    [DefaultValue(false)]
    public bool DisableStackTrace { get; set; }

    [DefaultValue(DuoCapability.Default)]
    public DuoCapability DuoAutoCapability { get; set; }

    /// <summary>
    /// Type IDs of the entry kinds hidden from this installation.
    /// </summary>
    public string[] ExcludedTypes
    {
        get => excludedTypes.ToArray();
        set
        {
            excludedTypes.Clear();
            if (value != null)
            {
                excludedTypes.AddRange(value);
            }
        }
    }

    /// <summary>
    /// Program files chosen by the user, by program name; they come before any search.
    /// </summary>
    public List<CustomInstallationPath> ExecutableOverrides => executableOverrideList;

    [DefaultValue(false)]
    public bool IgnoreApplicationCertificateErrors { get; set; }

    /// <summary>
    /// IDs of the installed add-ons; starts empty so that callers can add to it.
    /// </summary>
    public string[] InstalledAddOns { get; set; } = new string[0];

    [DefaultValue(KeePassListPromptBehavior.Default)]
    public KeePassListPromptBehavior KeePassListPromptBehavior { get; set; }

    [DefaultValue(false)]
    public bool KeePassUseCustomCredentials { get; set; }

    [DefaultValue(false)]
    public bool NoInternetConnection { get; set; }

    [DefaultValue(OfflineSecurity.Default)]
    public OfflineSecurity OfflineSecurity { get; set; }

    [DefaultValue(false)]
    public bool SynchronizerForceAutomaticRefresh { get; set; }

    /// <summary>
    /// The local entry templates. The list is kept out of XML; it is written through TemplateArray.
    /// </summary>
    [XmlIgnore]
    public SortableBindingList<Connection> Templates => templates;

    public Connection[] TemplateArray
    {
        get => templates.ToArray();
        set
        {
            templates.Clear();
            if (value == null)
            {
                return;
            }

            foreach (Connection connection in value)
            {
                templates.Add(connection);
            }
        }
    }

    #endregion

    /// <summary>
    /// Gives the settings declared without an initialiser the values their DefaultValue names,
    /// and the terminal its built-in palette.
    /// </summary>
    public void Initialize()
    {
        ResolvePMProURLIntoIPAddress = true;
        SSHKeyPath = string.Empty;
        SetDefaultSSHTerminalColor();
    }

    /// <summary>
    /// Empties the legacy data-source list and drops its cached sorted copy.
    /// </summary>
    public void DataSourceListClear()
    {
        dataSourceList.Clear();
        dataSourceArray = null;
    }

    /// <summary>
    /// True when debug logging is on at the given level or a more detailed one.
    /// </summary>
    public bool IsDebugLevel(DebugLevel level)
    {
        return DebugLevel != DebugLevel.None && level != DebugLevel.None && DebugLevel >= level;
    }

    public bool IsExludedType(string typeID)
    {
        return excludedTypes.Contains(typeID);
    }
}
