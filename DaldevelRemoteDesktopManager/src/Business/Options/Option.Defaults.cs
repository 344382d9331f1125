using System;
using System.Collections.Generic;
using System.ComponentModel;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Business.Options;

public partial class Option : IOption
{
    private LinuxUITheme linuxTheme = LinuxUITheme.Link;

    private readonly SortableBindingList<string> applicationKnownCertificates = new();

    [DefaultValue(true)]
    public bool NotificationDelayUseSystemDefault { get; set; } = true;

    [DefaultValue(true)]
    public bool ShowHeaderTreeView { get; set; } = true;

    private readonly List<OptionGlobalAddOnSettings> addOnGlobalSettings = new();

    private readonly List<CustomInstallationPath> customInstallationPathList = new();

    private readonly List<string> connectionStatusReportSelectedStatusIDs = new();

    private readonly SortableBindingList<ApplicationToolCustom> customToolList = new();

    private readonly List<string> consultedFeedbackIDList = new();

    private readonly List<string> deleteOnStartUp = new();

    private readonly List<string> dwlKeys = new();

    private readonly List<string> excludedTypes = new();

    private readonly List<CustomInstallationPath> executableOverrideList = new();

    private readonly SortableBindingList<string> filters = new();
    private readonly SortableBindingList<string> logMessageFilters = new();
    private readonly SortableBindingList<string> logOnCloseCommentsFilters = new();
    private readonly SortableBindingList<string> logOnOpenCommentsFilters = new();
    private readonly SortableBindingList<string> quickConnect = new();

    private readonly List<OptionReport> reports = new();
    private readonly List<DataSources.LogFilter> savedLogFilterList = new();
    private readonly List<SearchItemParameters> savedSearchItemParameters = new();
    private readonly List<OptionSessionTool> sessionTools = new();
    private readonly List<ShortcutDefinition> shortcutDefinitions = new();
    private readonly SortableBindingList<Connection> templates = new();

    private readonly SortableBindingList<UserInfoTemplate> userTemplates = new();

    private readonly List<OptionVariable> variables = new();

    private string customRegex = string.Empty;

    private DuplicateEntryReportConfiguration duplicateEntryReportConfiguration = new();

    private List<PasswordConfiguration> passwordConfigurationTemplates = new();

    private PasswordConfiguration passwordGenerator = new()
                                                      {
                                                          BracketsMin   = 1,
                                                          UpperCaseMin  = 1,
                                                          LowerCaseMin  = 1,
                                                          DigitsMin     = 1,
                                                          MinusMin      = 1,
                                                          UnderlineMin  = 1,
                                                          SpaceMin      = 1,
                                                          SpecialCharMin= 1,
                                                          HighAnsiMin   = 1,
                                                      };

    [DefaultValue(DefaultBoolean.Use)]
    public DefaultBoolean ConnectUsingDashboardOnDoubleClick { get; set; } = DefaultBoolean.Use;

    [DefaultValue("")]
    public string DashlaneDeviceUKI { get; set; } = string.Empty;

    [DefaultValue(DefaultEntryAction.Details)]
    public DefaultEntryAction DefaultGroupEntryAction { get; set; } = DefaultEntryAction.Details;

    [DefaultValue(DefaultBoolean.Enable)]
    public DefaultBoolean DefaultRDPNetworkLevelAuthentication { get; set; } = DefaultBoolean.Enable;

    [DefaultValue(DefaultEntryAction.Details)]
    public DefaultEntryAction DefaultSynchronizerAction { get; set; } = DefaultEntryAction.Details;

    [DefaultValue(10)]
    public int DaldevelAccountConnectionTimeout { get; set; } = 10;

    [DefaultValue(true)]
    public bool EnableParentUnparentDragAndDrop { get; set; } = true;

    [DefaultValue(true)]
    public bool EnableBalloonNotifications { get; set; } = true;

    [DefaultValue(DefaultBoolean.Enable)]
    public DefaultBoolean EnableMouseJiggler { get; set; } = DefaultBoolean.Enable;

    [DefaultValue(true)]
    public bool ExcludeArchived { get; set; } = true;

    [DefaultValue(1)]
    public int FrameRate { get; set; } = 1;

    [DefaultValue(true)]
    public bool IncludeEmptyFolders { get; set; } = true;

    [DefaultValue(true)]
    public bool IncludeSubConnectionsInFilter { get; set; } = true;

    [DefaultValue(true)]
    public bool SearchEverywhereInAdd { get; set; } = true;

    [DefaultValue(true)]
    public bool QuickSearchSearchEmbeddedTabs { get; set; } = true;

    [DefaultValue(true)]
    public bool QuickSearchSearchInGlobalVault { get; set; } = true;

    [DefaultValue(true)]
    public bool QuickSearchSearchInUserVault { get; set; } = true;

    [DefaultValue(true)]
    public bool QuickSearchSearchVaultNames { get; set; } = true;

    [DefaultValue(true)]
    public bool QuickSearchShowDetails { get; set; } = true;

    [DefaultValue(RDPAuthenticationPackage.Ntlm)]
    public RDPAuthenticationPackage RDPAuthenticationPackage { get; set; } = RDPAuthenticationPackage.Ntlm;

    [DefaultValue(SspiModuleType.Auto)]
    public SspiModuleType RDPSspiModuleType { get; set; } = SspiModuleType.Auto;

    [DefaultValue(true)]
    public bool SaveViewPasswordMaskPasswordState { get; set; } = true;

    [DefaultValue(ScreenSize.SXGA_4)]
    public ScreenSize SessionRecordingResolution { get; set; } = ScreenSize.SXGA_4;

    [DefaultValue(DefaultBoolean.Use)]
    public DefaultBoolean SFTPPreserveTimestamps { get; set; } = DefaultBoolean.Use;

    [DefaultValue(true)]
    public bool ShowRepositoryImageInTreeView { get; set; } = true;

    [DefaultValue(DefaultBoolean.Enable)]
    public DefaultBoolean TerminalCommandPaletteAvailability { get; set; } = DefaultBoolean.Enable;

    [DefaultValue("")]
    public string TreeViewCultureInfo { get; set; } = string.Empty;

    [DefaultValue(UsageProfile.Lite)]
    public UsageProfile UsageProfile { get; set; } = UsageProfile.Lite;

    [DefaultValue(WebPrivateSessionMode.Default)]
    public WebPrivateSessionMode WebPrivateSessionMode { get; set; } = WebPrivateSessionMode.Default;

    [DefaultValue(8)]
    public int RDPMaximumMouseEventPollingFrequency { get; set; } = 8;

    private readonly SortableBindingList<DataSources.BaseConnectionDataSource> dataSourceList = new();

    private readonly List<string> lucidRefreshTokens = new();

    [DefaultValue("")]
    public string OfflineSafePassword { get; set; } = string.Empty;

    [DefaultValue("")]
    public string SafeDaldevelAccountApplicationPassword { get; set; } = string.Empty;

    [DefaultValue("")]
    public string SshAlgorithmCipherString { get; set; } = string.Empty;

    [DefaultValue("")]
    public string SshAlgorithmHostKeyString { get; set; } = string.Empty;

    [DefaultValue("")]
    public string SshAlgorithmKexString { get; set; } = string.Empty;

    [DefaultValue("")]
    public string SshAlgorithmMacString { get; set; } = string.Empty;

    [DefaultValue("")]
    public string TwoFactorDuo { get; set; } = string.Empty;

    [DefaultValue("")]
    public string TwoFactorGoogleAuthenticator { get; set; } = string.Empty;

    [DefaultValue("")]
    public string TwoFactorYubiKey { get; set; } = string.Empty;

    public Option()
    {
        ForceRestoreWithDesktopShortcut = true;
        UILayoutOption = new OptionUILayout();
        
        IncludeDocumentsInFilter = true;
        IncludeContactsInFilter = true;
        IncludeCredentialsInFilter = true;
        IncludeSessionToolsInFilter = true;
        IncludeSessionsInFilter = true;
        IncludeShortcutsInFilter = true;
        IncludeVPNInFilter = true;
        IncludeDataEntryInFilter = true;
        IncludeSyncInFilter = true;
        


        IncludeExpiredEntryInReport = true;
        IncludeExpiredWarrantyInReport = true;
        IncludeExpiredSoftwareRenewalInReport = true;
        IncludeStatusMessageInReport = true;
        IncludeExpiredPassportInReport = true;
        IncludeExpiringEntryInReport = true;
        IncludeExpiringWarrantyInReport = true;
        IncludeExpiringSoftwareRenewalInReport = true;
        IncludeExpiringPassportInReport = true;

        IsOnlineVPNPacketCount = 3;
        AppActivateAutoFocus = true;
        AutoFocusDashboard = true;
        AutoFocusTabOnItemSelect = true;
        AutoFocusItemOnTabSelect = true;
        ForceFullReconnectWithRDPGateway = true;
        ClipboardSecureCopyDelay     = 100;
        ClipboardCopy                = ClipboardCopyMethod.Native;
        
        CredentialCopyOption         = CredentialCopyOptionMode.Both;
        DefaultConnectionTabVisibility    = DefaultBoolean.Enable;
        LocalLogDateFilter           = DateFilter.All;
        LocalLogDateUsed             = true;
        LocalLogVersion              = string.Empty;
        LocalLogMessage              = string.Empty;
        LocalLogRecord               = LocalLogRecordType.ApplicationOnly;
        LogConnectionDateFilter      = DateFilter.All;
        LogGlobalDateFilter          = DateFilter.All;
        ReOpenLastDatasource         = true;
        UseDefaultRegistration       = true;
        ServerRemoteManagementWebBrowserEmbedded = true;
        CurrentLanguage              ="en-US";
        
       
        ApplicationPassword          = null;
        ApplicationPasswordEncrypt   = false;
        EncryptionInfo               = string.Empty;

        ApplicationLogPath            = string.Empty;
        AutoUpdateSuffix             = string.Empty;


        DefaultScreenShotFolder           = string.Empty;
        DefaultSaveAsDocumentPath         = string.Empty;

        DownloadRecordingPath             = string.Empty;

        
        DefaultImagePath                  = string.Empty;
        DefaultTemplatePath               = string.Empty;

        LastOpenedPlayList                = string.Empty;

        RDMOUserName = string.Empty;

        SelectedNewEntryItem              = string.Empty;
        CheckForUpdateVersionToSkip       = string.Empty;

        AutoRefreshStateInterval          = 60;
        LoadSessionToolInSessions         = true;
        UseConnectionLoaderManager        = true;
        ProfilerLevel                     = 1;
        ProfilerShowByThread              = true;

        TodoFilterOption                  = new DataSources.TodoFilterOption();

        CheckForUpdateAtStartup           = true;
        PingConnectionMode                = PingConnectionMode.Icmp;

        RDClientAdditionalParameters      = string.Empty;
        RDClientInstallationPath          = string.Empty;

        ErrorName = string.Empty;
        ErrorCompany = string.Empty;
        ErrorEmail = string.Empty;


        UseTempFolder                     = true;
        ConfirmExit                       = true;
        ShowSplashscreen                  = true;
        ShowFavoriteInConnectionList      = true;
        LogConnection                     = LogConnectionType.All;

        
        PingTimeout                       = 100;
        PingContinuousWaitTime            = 500;
        PingConnectionMethod              = PingConnectionMethod.Icmp;


        PortGeneratorBoundaries           = true;
        PortGeneratorFromValue            = 1024;
        PortGeneratorToValue              = 65535;
        
        
        
        
        // Auto Add Entry
        ShowSubTemplateInAddEntry         = true;


        
        BatchOpenWaitInterval             = 1;
        FilterMaxItem                     = 10;
        MRUMaxItem                        = 10;
        MRUPasswordPatternMaxItem         = 10;
        QuickConnectMaxItem               = 10;
        LogMessageFilterMaxItem           = 10;
        LogOnOpenCommentsFilterMaxItem    = 10;
        LogOnCloseCommentsFilterMaxItem   = 10;
            
        QuickConnectPrefix                = "Quick connect - ";


        ScreenshotJpegQuality             = 94;

        OpenedConnectionAutoRefreshInterval = 10*1000;
        
        RefreshBeforeEdit   = false;
        UpdateRepositoryUri = "https://vendor.example/products.htm";
        

        DefaultMD5Hash    = string.Empty;

        EnsureKeePassPresent = true;

        RDMOUrl = "https://cloud.vendor.example";

        KeePassDelay = 60;
        KeePassNameFilteringMode = KeePassNameFilteringMode.StartsWith;
        KeePassNameFilteringCaseSensitive = DefaultBoolean.Use;

        KeePassFileChecking = TriStateBoolean.Use;

        KeepDaldevelAccountLoggedIn = true;

        TreeViewFullRowSelect = true;

        CommandLineCodePage = 850;

        KeepOpenedOnDisconnectPingWait = 2000;

        PlayListConfirmationAtStartup = true;

        EmbeddedSplitterDistance = 310;

        TrayiconIncludeDataSources = true;
        TrayiconIncludeVaults = true;
        TrayiconIncludeFilter = true;
        TrayiconIncludeMaximize = true;
        TrayiconIncludeMRU = true;
        TrayiconIncludeOpenedSessions = true;
        TrayiconIncludePlayList = true;
        TrayiconIncludeRestore = true;
        TrayiconIncludeSessions = true;
        TrayiconIncludeQuickConnect = true;
        TrayiconIncludeExternalTools = true;


        GrabInput = true;


        QuickConnectSorted = true;
        QuickConnectType = "RDP";

        AutoCloseTabOnDisconnect = true;


        UseRDPGenericCredential = true;
        UseRDPGatewayGenericCredential = true;


        ResetNavigationPaneLayout = true;
        ResetFilterSettings = true;
        ResetQuickAccessToolBarLayout = true;
        ResetWindowsLayout = true;
        ResetTreeColumns = true;
        ResetFormsPlacement = true;


        ShowHeaderSectionPane = true;
        ShowFooterSectionPane = true;
        ShowSessionSectionPane = true;
        ShowTabbedSectionPane = true;
        ShowTabbedGroupSectionPane = true;
        ShowTabbedGroupSectionBar = true;
        ShowDashboardSectionPane = true;
        ShowTopSectionPane = true;
        ShowStatusBar = true;


        SearchEverywhereInAdd = true;
        FavoriteShowSubConnections = true;

        AutoLockTimeOut = 5;

        UseSQLConnection = true;

        ShowTabTitleInApplicationBar = true;
        ApplicationNameOverride = string.Empty;

        EmbeddedDelay = 1200;

        UseBoldFontInTreeView = true;
        CheckOpenedConnectionOnClose = true;
        CheckCheckedOutConnectionOnClose = true;

        RDPScreenSizingMode = RDPScreenSizingMode.DynamicFieldAndResolution;
        RDPVersion = RDPVersion.Decide;

        RDPLogOffMethod = RDPLogOffMethod.MacroSend;
        RDPLogOffMacroType = RDPLogOffMacroType.CtrlAltDel;
        RDPLogOffWhenDisconnecting = DefaultBoolean.Use;

        RDPKeyboardLayout = string.Empty;

        UseSmartReconnectAction = true;

        VPNExistingSessionWaitTime = 5;

        DetailsRefreshDelay = 300;

        DefaultProxy = new ProxySettings();

        VirtualMachineThumbnailHeight = 240;
        VirtualMachineThumbnailWidth = 320;

        DefaultMailToSubject = string.Empty;
        DefaultMailToBody = string.Empty;

        DefaultPlayList = string.Empty;

        TaskbarVisibility = UIElementVisibility.DynamicAffectedByFilter; ;
        TrayiconVisibility = UIElementVisibility.DynamicAffectedByFilter;

        CreationDate = DateTime.Today;

        MultiOpenConnectionWarning = true;
        MultiOpenConnectionWarningCount = 1;

        
        TeamViewerManagerDatabaseInfo = String.Empty;
        TeamViewerIsIDAutoFormated = true;
        LoadSubConnectionInTreeView = true;

        ClearRDPPasswordOnDisconnect = true;

        GoogleAuthenticatorAccountNameOverride = String.Empty;

        RoboFormDevideId = string.Empty;

        AMTKVMDisplayMode = ConnectionDisplayMode.DockedInTheTab;
        AMTKVMVNCType = VNCType.TightVNC;
        AMTKVMRedirectionType = IntelAMTKVMRedirectionType.VNC;

        DefaultVNCSelectDisplayMode = VNCSelectDisplayMode.Custom;
        UseDirectXRenderingInVNC = true;

        AMTDisplayMode = ConnectionDisplayMode.DockedInTheTab;
        AMTWebSecurityType = IntelAMTWebSecurityType.None;
        AMTWebAuthMethodType = IntelAMTAuthMethodType.Digest;

        ShareUsageData = true;

        DefaultAWSConsoleRegion = AmazonRegionEndpoint.US_EAST_1;
        SynchronizerAutomaticRefreshTimer = 10;
        CheckForServerAvailabilityRefreshTimer = 10;

        SynchronizerEnableExecution = true;
        HttpBrowserLinkerRDMPort = 19443;
        WebBrowserExtensionMode = WebBrowserExtensionMode.Auto;

        ConfirmOnDragAndDropMove = true;

        WakeOnLanPort = 7;
        WakeOnLanAutoCloseMessageSeconds = 10;
        WakeOnLanAutoCloseMessage = true;

        PortScanTimeout = 5;

        IntelAMTKVMRedirectionType = IntelAMTKVMRedirectionType.VNC;


        TrueKeyDeviceToken = string.Empty;
        TrueKeyDeviceID = string.Empty;

        OpenSessionShortcutSilent = true;

        FilterInterval = 300;

        ClearClipboardDelay = 10;

        NotificationDelay = 7;
        NotificationDontShowExpiredAfterCount = 60;

        RibbonExpanded = true;
        DefaultOpenEmbedded = true;

        ShowCredentialInTrayIcon = true;

        SelectedNewEntryNode = ItemTypeEnum.Folder;

        DefaultDataEntryDisplayMode = ConnectionDisplayMode.Fullscreen;

        DataSourceLocation = DataSourceLocation.Registry;
        RepositoryLocation = RepositoryLocation.ApplicationDataFolder;

        TreeViewItemHeight = 20;


        UseConnectionColorInTabText = true;

        ShowWelcomePage = true;


        ShowDataSourceNameInTreeView = true;

        LogGlobalDateUsed = true;
        LogGlobalGroupName = string.Empty;
        LogGlobalMachineName = string.Empty;
        LogGlobalMessage = string.Empty;
        LogGlobalOnOpenComments = string.Empty;
        LogGlobalOnCloseComments = string.Empty;
        LogGlobalUserName = string.Empty;


        ShowFilterDialogOnDoubleClick = true;
        IncludeKeywordInFilter = true;

        ClearFilterWhenOpeningPrivateVault = true;
        KeepSelectionOnClearFilter = true;

        LogMeInProcessTime = 400;
        DefaultCertificateCommonName = "localhost";

        DefaultCertificateKeySize = CertificateKeySize.Size2048Bits;

        TodoRefreshDelay = 2;

        AllowEmptyRDPPassword = true;

        DefaultRDPClientSpec = RDPClientSpec.FreeRDP;
        RDPDisplayMode = ConnectionDisplayMode.Fullscreen;
        RDPDisplayMonitor = DisplayMonitor.UseAllMonitors;
        RDPApplicationIntegrationMode = ApplicationIntegrationMode.Inline;
        
        RDPLoadAddOnsMode = DefaultBoolean.Use;
        RDPReconnectOnWorkAreaMonitorChange = true;

        FreeRDPGatewayTransport = FreeRDPGatewayTransport.AutoDetect;
        FreeRDPCodecLevel = FreeRDPCodecLevel.VerySlowNetwork;

        RDPSendInputAsUnicode = DefaultBoolean.Use;

        RDPCustomWidth = 0;
        RDPCustomHeight = 0;

        AudioQualityMode = RDPAudioQualityMode.Local;

        RDPTcpAcknowledgementTimeout = 9000;

        NotificationExpiringDays = 30;
        NotificationExpiringPassportDays = 30;
        NotificationExpiringWarrantyDays = 30;
        NotificationExpiringSoftwareRenewalDays = 30;
        NotificationTodoDueDays = 7;

        EnablePluginsInEmbeddedChrome = true;


        //Dashboard
        GroupDashboardDisplayMode = GroupDashboardDisplayMode.Size128x96;
        GroupDashboardDisplayMax = 250;

        PowerShellBufferSizeRows = 4000;
        PowerShellBufferSizeCols = 192;

        PowerShellWindowSizeRows = 84;
        PowerShellWindowSizeCols = 192;

        PowerShellExecutionMode = PowerShellExecutionMode.NoProfile;

        #if NETFRAMEWORK
        PowerShellMode = PowerShellMode.WindowsPowerShell;
        #else
        PowerShellMode = PowerShellMode.CrossPlatformPowerShell;
        #endif

        TerminalFontSize = 12;

        UsePuttyActiveX = true;

        AgentConnectionTimeOut = 15;

        DuplicateEntrySuffix = " - Copy";
        DuplicateEntrySuffixMethod = DuplicateEntrySuffixMethod.None;
        DuplicateEntryStartAtFormat = " - 000";

        WakeOnLANBroadcastIPAddress = string.Empty;

        NavBarDefaultOpenConnectionMode = OpenConnectionMode.Default;

        CapitalizeRibbonTitles = true;

        WebBrowserExtensionMode = WebBrowserExtensionMode.Auto;


        RemoteEventLog = RemoteEventLog.Application;
        RemoteEventType = RemoteEventType.All;
        RemoteEventDateFilter = DateFilter.AllUpToNow;


        CheckForUpdateType = AutoUpdateType.Stable;

        Initialize();
        LoginAttemptDateFilter = DateFilter.AllUpToNow;

        Terminal = new TerminalOption();
        Inventory = new InventoryOption();
        VideoRecorderFrameSize = VideoRecorderFrameSize.FullScreen;
        VideoRecorderFrameRate = 5;
        VideoRecorderShowCursor = true;
        VideoRecorderOpenFileLocation = true;
        VideoRecorderSource = VideoRecorderSource.Host;

        ContextMenuIncludeFavorite = true;
        ContextMenuIncludePlayList = true;
        ContextMenuIncludeImportExport = true;
        ContextMenuIncludeTreeView = true;
        ContextMenuIncludeProperties = true;

        CopyOptionParameters = new ConnectionCopyParameters();

        PasswordManagerProFilterMode = PasswordManagerProFilterMode.Both;

        LastPassIsDesktopMode = true;


        PromptForCredentialsOnEmptyPrivateVaultSearchResult = true;

        SearchForSimilarCredentialsOnEmptyPrivateVaultSearchResult = true;


        CloseAllConnectionAction = CloseAllConnectionAction.All;

        FavoriteListViewShowGroups = true;

        ErrorIncludeDiagnostic = true;

        ForceLocalhostWithDynamicPort = DefaultBoolean.Use;

        NewTwoFactorUpgrade = false;

        DisableUserGravatar = true;
    }

    [DefaultValue(false)]
    public bool AddAttachmentWithPrompt { get; set; }

    public OptionGlobalAddOnSettings[]? AddOnGlobalSettings
    {
        get => addOnGlobalSettings.ToArray();

        set
        {
            addOnGlobalSettings.Clear();
            if (!ArrayUtils.IsNullOrEmpty(value))
            {
                addOnGlobalSettings.AddRange(value);
            }
        }
    }

    [DefaultValue(false)]
    public bool AdvancedUIMode { get; set; }

    [DefaultValue(15)]
    public int AgentConnectionTimeOut { get; set; }

    [DefaultValue(true)]
    public bool AllowEmptyRDPPassword { get; set; }
}
