namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The kind of an entry (session types and the other entry families).
    /// </summary>
    public enum ConnectionType
    {
        Android,
        CustomRDP,
        FileTransferProtocol,
        FileZilla,
        HyperV,
        iOS,
        InternetExplorer,
        Kaseya,
        MicrosoftEdge,
        MicrosoftTerminalServices,
        MySql,
        NetHttp,
        NetHttpCredentials,
        NetHttpPost,
        NetHttpPostCredentials,
        NetHttpPostAz,
        NetHttpGetAz,
        RemoteDesktop,
        RemoteDesktopGateway,
        SecureFileTransferProtocol,
        SqlServer,
        TeamViewer,
        ThinClientVNC,
        Vmware,
        WakeOnLan,
        WebBrowser,
        ExtendedWebBrowser,
        UltraVNC,
        UltraVNCView,
        AddOn,
        CredentialEntry,
        Group,
        SessionTool,
        Credential,
        DataEntry,
        Document,
        Contact,
        HTML,
        RDPConfigured,
        Ssh,
        External,
        Terminal,
        TN5250,
        TN3270,
        FTP,
        SFTP,
        PuTTY,
        SCP,
        WebDav,
        PrivateKey,
        TemplateGroup,
        Sync,
        VPN,
        Component,
        CredentialResolver,
        Custom,
        FortiClient,
        MetaInformation,
        PAM,
        SSHShell,
        Telnet,
        SessionAddOn,
        Template,
        ApplicationTool,
        SystemVaultImage,
    }

    /// <summary>
    /// Sub-types of contact entries.
    /// </summary>
    public enum ContactConnectionType
    {
        Exchange,
        Google,
        LDAP,
        O365,
        Okta,
        WebService,
        ActiveDirectory,
        AzureDevops,
        AzureVault,
        Contact,
        HTML,
        Team,
        Default,
        Employee,
        Company,
        Customer,
        Site,
        Supplier,
        Family,
        Support,
    }

    /// <summary>
    /// Sub-types of credential entries (where a credential is resolved from).
    /// </summary>
    public enum CredentialResolverConnectionType
    {
        AzureVault,
        Daldevel,
        GenericDB,
        KeePass,
        LastPass,
        Wallix,
        AddOn,
        AmazonSecretManager,
        AWSSecretManagers,
        Bitwarden,
        Daldevel_Cloud,
        Daldevel_Hub_BusinessTypeDescriptor,
        File,
        Folder,
        LastPass_EnterpriseTypeDescriptor,
        Thycotic_Secret_Server,
        QuickConnect,
        EntrustCard,
        Daldevel_Password_Server,
        Configuration_Manager,
        Azure_DevOpsTypeDescriptor,
        HashiCorp_Vault,
        Beyond_TrustTypeDescriptor,
        AzureActiveDirectory,
        HSMVirtualResolver,
        Scripting,
        Passbolt,
        CyberArk,
        Keeper,
        OnePassword,
        Dashlane,
        ManageEngine,
        PasswordState,
        RoboForm,
        StickyPassword,
        None,
        Credential,
        WebInformation,
        ZohoVault,
        TeamPass,
    }

    /// <summary>
    /// Sub-types of data entries.
    /// </summary>
    public enum DataEntryConnectionType
    {
        Android,
        BMC_Remedy,
        Builder,
        Excel,
        KeePass,
        LastPass,
        MySQL,
        OSX,
        Outlook,
        SalesForce,
        ServiceNow,
        SQLServer,
        WebService,
        Wiki,
        Windows,
        SpiraTest,
        AmazonAWSSecretManager,
        AzureKeyVault,
        HashiCorpVault,
        Bitwarden,
        SSMS,
        Document,
        Software,
    }

    /// <summary>
    /// Sub-types of group (folder) entries.
    /// </summary>
    public enum GroupConnectionType
    {
        SessionGroup,
        ExtendedGroup,
        MultiRDPGroup,
        VmwareFolder,
        LinkedGroup,
        HyperVFolder,
        VSphereFolder,
        Dynamic,
        Group,
        MacPairingFolder,
        AzureCredentialsFolder,
        VMWareCloudDirectorFolder,
        ProxmoxFolder,
    }

    /// <summary>
    /// Sub-types of session-tool entries.
    /// </summary>
    public enum SessionToolConnectionType
    {
        FileTransferProtcol,
        SecureFileTransferProtcol,
        Telnet,
        SecureShell,
        JavaScript,
        CommandLine,
        Template,
        PSExec,
        PowerShell,
        PowerShellLocal,
        VBScript,
        Macro,
        JitbitMacroRecorder,
        AutoIT,
        AutoHotKey,
        Wasp,
        WMI,
        DatabaseQuery,
        AppleScript,
        SSHCommandLine,
        Report,
    }

    /// <summary>
    /// Sub-types of document entries.
    /// </summary>
    public enum DocumentConnectionType
    {
        AdobeReader,
        ASCII,
        Captura,
        CSV,
        JPEG,
        OfficeOnline,
        PDF,
        PNG,
        HTML,
        Placeholder,
        MicrosoftOffice,
        RichText,
        GuacamoleServer,
        GuacdServer,
        Image,
        Bitmap,
        DCT,
        Miro,
        LucidChart,
        Markdown,
        Visio,
    }

    /// <summary>
    /// Sub-types of synchronizer entries.
    /// </summary>
    public enum SyncConnectionType
    {
        AmazonEC2,
        CCMExec,
        ConfigureEnd,
        ConfigureManager,
        DellWdrm,
        DellWdrm60,
        FileScript,
        Manual,
        RdcMan,
        RdpFile,
        XenCenter,
        XmlFile,
        NoData,
    }
}
