/*
 * Exposes the application's option settings through IOptionService by forwarding every member to
 * the static OptionManager. The class keeps no fields of its own, so all instances read and write
 * the same state the manager holds. Most properties read OptionManager.Options. A few go to the
 * separate OptionExtension, OptionEncryption or OptionSensitive objects instead. Setters only
 * assign in memory; nothing here saves, so keeping a change needs a later call to one of the Save
 * methods. Values read before LoadOptions or LoadDefaultOption are whatever the manager holds at
 * that moment.
 */
using System;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Options;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class OptionService : IOptionService
    {
        /// <summary>
        /// A literal, not nameof, so renaming the class leaves this identifier unchanged.
        /// </summary>
        public string ServiceName => "OptionService";

        #region public properties
        
        /// <summary>
        /// Returns whatever option object OptionManager currently holds. The typed properties below
        /// read the same OptionManager.Options on every access, so nothing is cached here.
        /// </summary>
        public IOption Options => OptionManager.Options;

        /// <summary>
        /// The flag lives in OptionManager, so setting it here changes it for every other reader.
        /// Nothing in this class sets it after LoadOptions; callers own that step.
        /// </summary>
        public bool OptionsLoaded
        {
            get => OptionManager.OptionsLoaded;
            set => OptionManager.OptionsLoaded = value;
        }

        public FreeRDPGatewayTransport FreeRDPGatewayTransport =>
            OptionManager.Options.FreeRDPGatewayTransport;

        public FreeRDPCodecLevel FreeRDPCodecLevel =>
            OptionManager.Options.FreeRDPCodecLevel;

        /// <summary>
        /// One of the few settable options. The value goes onto OptionManager.Options and stays in
        /// memory until a Save method runs.
        /// </summary>
        public DuoCapability DuoAutoCapability
        {
            get => OptionManager.Options.DuoAutoCapability;
            set => OptionManager.Options.DuoAutoCapability = value;
        }

        #endregion public properties

        /// <summary>
        /// The level comparison is left to the option object itself, so this class has no view of
        /// how levels are ordered.
        /// </summary>
        public bool IsDebugLevel(DebugLevel level)
        {
            return OptionManager.Options.IsDebugLevel(level);
        }

        #region Methods

        public void AddBeforeSaveAllOptionExtension(EventHandler beforeSaveAllOptionExtension)
        {
        }

        /// <summary>
        /// Each method below is a direct pass-through with no checks or ordering of its own. The
        /// call order a caller uses, for example loading before saving, goes to OptionManager
        /// unchanged.
        /// </summary>
        public void BackupCurrentOptionFileName()
        {
            OptionManager.BackupCurrentOptionFileName();
        }

        public void ClearLocalLicenseToken()
        {
            OptionManager.ClearLocalLicenseToken();
        }

        /// <summary>
        /// The GUID is passed as given; an empty or unknown ID is handled, if at all, by the
        /// manager.
        /// </summary>
        public void SetDataSourceToDefault(Guid datasourceID)
        {
            OptionManager.SetDataSourceToDefault(datasourceID);
        }

        /// <summary>
        /// Two separate load paths: LoadDefaultOption and LoadOptions each make one distinct
        /// manager call, and neither calls the other here.
        /// </summary>
        public void LoadDefaultOption()
        {
            OptionManager.LoadDefaultOption();
        }

        public void LoadOptions()
        {
            OptionManager.LoadOptions();
        }

        /// <summary>
        /// Four separate save calls cover the encryption, main, extension and sensitive groups;
        /// calling one does not trigger the others from this class.
        /// </summary>
        public void SaveOptionsEncryption()
        {
            OptionManager.SaveOptionsEncryption();
        }

        /// <summary>
        /// forceSave defaults to false, so a plain SaveOptions() passes false to the manager.
        /// </summary>
        public void SaveOptions(bool forceSave = false)
        {
            OptionManager.SaveOptions(forceSave);
        }

        public void SaveOptionExtension()
        {
            OptionManager.SaveOptionExtension();
        }

        public void SaveOptionsSensitive()
        {
            OptionManager.SaveOptionsSensitive();
        }

        #endregion methods

        /// <summary>
        /// The property name matches the field on Options; the tri-state value type is returned as
        /// is.
        /// </summary>
        public DefaultBoolean KeePassNameFilteringCaseSensitive => OptionManager.Options.KeePassNameFilteringCaseSensitive;
        /// <summary>
        /// These three read objects held directly on OptionManager, not members of Options, so they
        /// are reached independently of the main option object.
        /// </summary>
        public OptionEncryption OptionEncryption => OptionManager.OptionEncryption;
        public OptionExtension OptionExtension => OptionManager.OptionExtension;
        public OptionSensitive OptionSensitive => OptionManager.OptionSensitive;

        /// <summary>
        /// Read through OptionExtension rather than Options, like SelectHostByOption below.
        /// </summary>
        public string HttpBrowserLinkerApplicationKey => OptionManager.OptionExtension.HttpBrowserLinkerApplicationKey;

        public bool CheckForUpdateIncludeBeta => OptionManager.Options.CheckForUpdateIncludeBeta;

        public AutoUpdateType CheckForUpdateType => OptionManager.Options.CheckForUpdateType;

        /// <summary>
        /// The public name drops the Mac suffix of the stored member. Both get and set go to
        /// OptionExtension.SelectHostByOptionMac, so a value written here lands in the extension
        /// object, not in Options.
        /// </summary>
        public HostValue SelectHostByOption
        {
            get { return OptionManager.OptionExtension.SelectHostByOptionMac; }
            set { OptionManager.OptionExtension.SelectHostByOptionMac = value; }
        }

        /// <summary>
        /// Fixed false on every call; the manager is never consulted.
        /// </summary>
        public bool DisableAppleScript => false;

        public bool DisableExecuteTypingMacroBalloon => OptionManager.Options.DisableExecuteTypingMacroBalloon;
        public int MRUPasswordPatternMaxItem => OptionManager.Options.MRUPasswordPatternMaxItem;

        public int LogMeInProcessTime => OptionManager.Options.LogMeInProcessTime;

        /// <summary>
        /// The setter replaces the whole array on Options. This class performs no null or content
        /// check on the array.
        /// </summary>
        public string[] ConnectionStatusReportSelectedStatusIDs
        {
            get => OptionManager.Options.ConnectionStatusReportSelectedStatusIDs;
            set => OptionManager.Options.ConnectionStatusReportSelectedStatusIDs = value;
        }

        public ConnectionCopyParameters CopyOptionParameters
        {
            get => OptionManager.Options.CopyOptionParameters;
            set => OptionManager.Options.CopyOptionParameters = value;
        }

        public bool CopyOptionResolveVariables
        {
            get => OptionManager.Options.CopyOptionResolveVariables;
            set => OptionManager.Options.CopyOptionResolveVariables = value;
        }

        public bool DefaultOpenEmbedded => OptionManager.Options.DefaultOpenEmbedded;

        public FtpApplication DefaultFtpApplication => OptionManager.Options.DefaultFtpApplication;

        public WebBrowserApplication DefaultLogMeInApplication => OptionManager.Options.DefaultLogMeInApplication;

        public VNCType DefaultVNCApplication => OptionManager.Options.DefaultVNCApplication;

        public VNCSelectDisplayMode DefaultVNCSelectDisplayMode => OptionManager.Options.DefaultVNCSelectDisplayMode;

        public WebBrowserApplication DefaultWebBrowserApplication => OptionManager.Options.DefaultWebBrowserApplication;

        public int CommandLineCodePage => OptionManager.Options.CommandLineCodePage;

        public string GoogleAuthenticatorAccountNameOverride => OptionManager.Options.GoogleAuthenticatorAccountNameOverride;

        public OfflineSecurity OfflineSecurity => OptionManager.Options.OfflineSecurity;

        public bool KeePassUseCustomCredentials => OptionManager.Options.KeePassUseCustomCredentials;

        public TriStateBoolean KeePassFileChecking => OptionManager.Options.KeePassFileChecking;

        public KeePassNameFilteringMode KeePassNameFilteringMode => OptionManager.Options.KeePassNameFilteringMode;
        public KeePassListPromptBehavior KeePassListPromptBehavior => OptionManager.Options.KeePassListPromptBehavior;

        public int KeePassDelay => OptionManager.Options.KeePassDelay;

        public int NotificationExpiringDays => OptionManager.Options.NotificationExpiringDays;
        /// <summary>
        /// Unlike NotificationExpiringDays and NotificationExpiringWarrantyDays, which are
        /// read-only here, the passport and software-renewal day counts can be written. No range
        /// check is made before storing.
        /// </summary>
        public int NotificationExpiringPassportDays
        {
            get => OptionManager.Options.NotificationExpiringPassportDays;
            set => OptionManager.Options.NotificationExpiringPassportDays = value;
        }

        public int NotificationExpiringSoftwareRenewalDays
        {
            get => OptionManager.Options.NotificationExpiringSoftwareRenewalDays;
            set => OptionManager.Options.NotificationExpiringSoftwareRenewalDays = value;
        }

        public int NotificationExpiringWarrantyDays => OptionManager.Options.NotificationExpiringWarrantyDays;

        public bool DisableMultiThreadLoading
        {
            get => OptionManager.Options.DisableMultiThreadLoading;
            set => OptionManager.Options.DisableMultiThreadLoading = value;
        }

        /// <summary>
        /// Both the method and the timeout below are writable, with no validation in this class.
        /// </summary>
        public PingConnectionMethod PingConnectionMethod
        {
            get => OptionManager.Options.PingConnectionMethod;
            set => OptionManager.Options.PingConnectionMethod = value;
        }

        public int PingTimeout
        {
            get => OptionManager.Options.PingTimeout;
            set => OptionManager.Options.PingTimeout = value;
        }

        /// <summary>
        /// Returns null, so callers must handle a missing path rather than an empty one.
        /// </summary>
        public string RDPApplicationPathOverride => null;

        public bool AllowTabArrangement => false;

        public bool AllowTabUndocking => false;

        public bool DisableFooterMac => false;

        public bool DisableRibbonMac => false;

        /// <summary>
        /// Always 0, not read from options.
        /// </summary>
        public int ServicesSearchTimeout => 0;

        public bool ShowTabsOnUndockedWindows => false;
    }
}
