namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Linux desktop look of the program.
    /// </summary>
    public enum LinuxUITheme
    {
        Windows,
        ClearLooks,
        Link,
    }

    /// <summary>
    /// How text copied from a terminal is encoded.
    /// </summary>
    public enum TerminalCopyMode
    {
        TextPlain,
    }

    /// <summary>
    /// Last known state of the main window.
    /// </summary>
    public enum LinuxFormWindowState
    {
        Normal,
    }

    /// <summary>
    /// What double-clicking an entry of a kind does.
    /// </summary>
    public enum DefaultEntryAction
    {
        Details,
        None,
        NewWindow,
        NewTab,
        ReplaceTab,
        Open,
        CloudMode,
        Url,
        CorporateMode,
        OpenInformation,
        OpenInformationDuplicate,
        OpenInformationEdit,
        OpenInformationNew,
    }

    /// <summary>
    /// Authentication package used by RDP sessions.
    /// </summary>
    public enum RDPAuthenticationPackage
    {
        Ntlm,
    }

    /// <summary>
    /// SSPI module used by RDP sessions.
    /// </summary>
    public enum SspiModuleType
    {
        Auto,
    }

    /// <summary>
    /// Fixed screen resolutions.
    /// </summary>
    public enum ScreenSize
    {
        None,
        Res640x480,
        Res800x600,
        Res1024x768,
        Res1152x864,
        Res1280x1024,
        Res1440x900,
        Res1600x1200,
        Res1680x1050,
        Res1920x1080,
        Res1920x1200,
        SXGA_4,
    }

    /// <summary>
    /// How much of the user interface is shown.
    /// </summary>
    public enum UsageProfile
    {
        Lite,
    }

    /// <summary>
    /// When web sessions open in a private browser session.
    /// </summary>
    public enum WebPrivateSessionMode
    {
        Default,
        Always,
        Never,
        UserPreferenceDefaultAlways,
    }

    /// <summary>
    /// How values are copied to the clipboard.
    /// </summary>
    public enum ClipboardCopyMethod
    {
        Native,
    }

    /// <summary>
    /// Which credential parts are copied.
    /// </summary>
    public enum CredentialCopyOptionMode
    {
        Both,
    }

    /// <summary>
    /// Date range of a log view.
    /// </summary>
    public enum DateFilter
    {
        All,
        AllUpToNow,
    }

    /// <summary>
    /// Which records the local log view shows.
    /// </summary>
    public enum LocalLogRecordType
    {
        ApplicationOnly,
    }

    /// <summary>
    /// How a host is pinged.
    /// </summary>
    public enum PingConnectionMode
    {
        Icmp,
    }

    /// <summary>
    /// Which connections are logged.
    /// </summary>
    public enum LogConnectionType
    {
        All,
    }

    /// <summary>
    /// How host availability is checked.
    /// </summary>
    public enum PingConnectionMethod
    {
        Icmp,
        Socket,
    }

    /// <summary>
    /// How KeePass entry names are matched.
    /// </summary>
    public enum KeePassNameFilteringMode
    {
        StartsWith,
    }

    /// <summary>
    /// A yes/no setting that may defer to the default.
    /// </summary>
    public enum TriStateBoolean
    {
        Use,
    }

    /// <summary>
    /// How an RDP session fits its window.
    /// </summary>
    public enum RDPScreenSizingMode
    {
        DynamicFieldAndResolution,
    }

    /// <summary>
    /// Which RDP client version is used.
    /// </summary>
    public enum RDPVersion
    {
        Decide,
    }

    /// <summary>
    /// How an RDP session logs off.
    /// </summary>
    public enum RDPLogOffMethod
    {
        MacroSend,
    }

    /// <summary>
    /// Key macro used to log off an RDP session.
    /// </summary>
    public enum RDPLogOffMacroType
    {
        CtrlAltDel,
    }

    /// <summary>
    /// When the taskbar or tray icon is shown.
    /// </summary>
    public enum UIElementVisibility
    {
        DynamicAffectedByFilter,
    }

    /// <summary>
    /// Where a session is displayed.
    /// </summary>
    public enum ConnectionDisplayMode
    {
        DockedInTheTab,
        Fullscreen,
    }

    /// <summary>
    /// VNC client used.
    /// </summary>
    public enum VNCType
    {
        TightVNC,
    }

    /// <summary>
    /// Redirection used by Intel AMT KVM.
    /// </summary>
    public enum IntelAMTKVMRedirectionType
    {
        VNC,
    }

    /// <summary>
    /// How the VNC display is chosen.
    /// </summary>
    public enum VNCSelectDisplayMode
    {
        Custom,
    }

    /// <summary>
    /// Transport security of the Intel AMT web interface.
    /// </summary>
    public enum IntelAMTWebSecurityType
    {
        None,
    }

    /// <summary>
    /// Authentication of the Intel AMT web interface.
    /// </summary>
    public enum IntelAMTAuthMethodType
    {
        Digest,
    }

    /// <summary>
    /// AWS region of the web console.
    /// </summary>
    public enum AmazonRegionEndpoint
    {
        US_EAST_1,
    }

    /// <summary>
    /// How the browser extension is used.
    /// </summary>
    public enum WebBrowserExtensionMode
    {
        Auto,
    }

    /// <summary>
    /// Kind of node selected in the new entry dialog.
    /// </summary>
    public enum ItemTypeEnum
    {
        Folder,
    }

    /// <summary>
    /// Where the data source list is kept.
    /// </summary>
    public enum DataSourceLocation
    {
        Registry,
    }

    /// <summary>
    /// Where the local repository is kept.
    /// </summary>
    public enum RepositoryLocation
    {
        ApplicationDataFolder,
    }

    /// <summary>
    /// Key size of generated certificates.
    /// </summary>
    public enum CertificateKeySize
    {
        Size2048Bits,
    }

    /// <summary>
    /// Which RDP client program is used.
    /// </summary>
    public enum RDPClientSpec
    {
        FreeRDP,
    }

    /// <summary>
    /// How RemoteApp windows are integrated.
    /// </summary>
    public enum ApplicationIntegrationMode
    {
        Inline,
    }

    /// <summary>
    /// Transport of the FreeRDP gateway.
    /// </summary>
    public enum FreeRDPGatewayTransport
    {
        AutoDetect,
    }

    /// <summary>
    /// FreeRDP codec for the network speed.
    /// </summary>
    public enum FreeRDPCodecLevel
    {
        VerySlowNetwork,
    }

    /// <summary>
    /// Audio quality of RDP sessions.
    /// </summary>
    public enum RDPAudioQualityMode
    {
        Local,
    }

    /// <summary>
    /// Thumbnail size of the group dashboard.
    /// </summary>
    public enum GroupDashboardDisplayMode
    {
        Size128x96,
    }

    /// <summary>
    /// How PowerShell is started.
    /// </summary>
    public enum PowerShellExecutionMode
    {
        NoProfile,
    }

    /// <summary>
    /// Which PowerShell is started.
    /// </summary>
    public enum PowerShellMode
    {
        WindowsPowerShell,
        CrossPlatformPowerShell,
    }

    /// <summary>
    /// How the suffix of a duplicated entry is made.
    /// </summary>
    public enum DuplicateEntrySuffixMethod
    {
        None,
    }

    /// <summary>
    /// Remote event log shown.
    /// </summary>
    public enum RemoteEventLog
    {
        Application,
    }

    /// <summary>
    /// Remote event types shown.
    /// </summary>
    public enum RemoteEventType
    {
        All,
    }

    /// <summary>
    /// Which update channel is checked.
    /// </summary>
    public enum AutoUpdateType
    {
        Stable,
    }

    /// <summary>
    /// Frame size of session recordings.
    /// </summary>
    public enum VideoRecorderFrameSize
    {
        FullScreen,
    }

    /// <summary>
    /// What is recorded.
    /// </summary>
    public enum VideoRecorderSource
    {
        Host,
    }

    /// <summary>
    /// How Password Manager Pro entries are filtered.
    /// </summary>
    public enum PasswordManagerProFilterMode
    {
        Both,
    }

    /// <summary>
    /// What "close all" closes.
    /// </summary>
    public enum CloseAllConnectionAction
    {
        All,
    }

    /// <summary>
    /// Debug log level; None logs nothing and each level includes the ones before it.
    /// </summary>
    public enum DebugLevel
    {
        None,
        Error,
        Info,
        Verbose,
        ThirdParty,
    }

    /// <summary>
    /// Duo factor used automatically.
    /// </summary>
    public enum DuoCapability
    {
        Default,
    }

    /// <summary>
    /// Default FTP client.
    /// </summary>
    public enum FtpApplication
    {
        Default,
    }

    /// <summary>
    /// Default web browser.
    /// </summary>
    public enum WebBrowserApplication
    {
        Default,
    }

    /// <summary>
    /// Protection of the offline cache.
    /// </summary>
    public enum OfflineSecurity
    {
        Default,
    }

    /// <summary>
    /// When the KeePass entry list is shown.
    /// </summary>
    public enum KeePassListPromptBehavior
    {
        Default,
    }

    /// <summary>
    /// Which host value is selected.
    /// </summary>
    public enum HostValue
    {
        Default,
    }

    /// <summary>
    /// Whether a message is shown before a connection event runs.
    /// </summary>
    public enum EventMessagePromptMode
    {
        Default,
        Inline,
        Modal,
    }
}
