using System;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Options;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Reads, loads and saves the program's options.
    /// </summary>
    public interface IOptionService : IService
    {
        IOption Options { get; }

        bool OptionsLoaded { get; set; }

        FreeRDPGatewayTransport FreeRDPGatewayTransport { get; }

        FreeRDPCodecLevel FreeRDPCodecLevel { get; }

        DuoCapability DuoAutoCapability { get; set; }

        bool IsDebugLevel(DebugLevel level);

        void AddBeforeSaveAllOptionExtension(EventHandler beforeSaveAllOptionExtension);

        void BackupCurrentOptionFileName();

        void ClearLocalLicenseToken();

        void SetDataSourceToDefault(Guid datasourceID);

        void LoadDefaultOption();

        void LoadOptions();

        void SaveOptionsEncryption();

        void SaveOptions(bool forceSave = false);

        void SaveOptionExtension();

        void SaveOptionsSensitive();

        DefaultBoolean KeePassNameFilteringCaseSensitive { get; }

        OptionEncryption OptionEncryption { get; }

        OptionExtension OptionExtension { get; }

        OptionSensitive OptionSensitive { get; }

        string HttpBrowserLinkerApplicationKey { get; }

        bool CheckForUpdateIncludeBeta { get; }

        AutoUpdateType CheckForUpdateType { get; }

        HostValue SelectHostByOption { get; set; }

        bool DisableAppleScript { get; }

        bool DisableExecuteTypingMacroBalloon { get; }

        int MRUPasswordPatternMaxItem { get; }

        int LogMeInProcessTime { get; }

        string[] ConnectionStatusReportSelectedStatusIDs { get; set; }

        ConnectionCopyParameters CopyOptionParameters { get; set; }

        bool CopyOptionResolveVariables { get; set; }

        bool DefaultOpenEmbedded { get; }

        FtpApplication DefaultFtpApplication { get; }

        WebBrowserApplication DefaultLogMeInApplication { get; }

        VNCType DefaultVNCApplication { get; }

        VNCSelectDisplayMode DefaultVNCSelectDisplayMode { get; }

        WebBrowserApplication DefaultWebBrowserApplication { get; }

        int CommandLineCodePage { get; }

        string GoogleAuthenticatorAccountNameOverride { get; }

        OfflineSecurity OfflineSecurity { get; }

        bool KeePassUseCustomCredentials { get; }

        TriStateBoolean KeePassFileChecking { get; }

        KeePassNameFilteringMode KeePassNameFilteringMode { get; }

        KeePassListPromptBehavior KeePassListPromptBehavior { get; }

        int KeePassDelay { get; }

        int NotificationExpiringDays { get; }

        int NotificationExpiringPassportDays { get; set; }

        int NotificationExpiringSoftwareRenewalDays { get; set; }

        int NotificationExpiringWarrantyDays { get; }

        bool DisableMultiThreadLoading { get; set; }

        PingConnectionMethod PingConnectionMethod { get; set; }

        int PingTimeout { get; set; }

        string RDPApplicationPathOverride { get; }

        bool AllowTabArrangement { get; }

        bool AllowTabUndocking { get; }

        bool DisableFooterMac { get; }

        bool DisableRibbonMac { get; }

        int ServicesSearchTimeout { get; }

        bool ShowTabsOnUndockedWindows { get; }
    }
}
