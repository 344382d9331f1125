/*
 * Maps ribbon icon names, roughly from M to R, onto image lookups at three sizes. Each read-only
 * static property passes a fixed string key to GetLargeImage, GetMediumImage or GetSmallImage and
 * returns whatever that call gives back. Nothing here stores a result, so every read of a property
 * calls its helper again, and any caching is up to those helpers. Several properties reuse another
 * command's key, so different ribbon commands can show the same picture. Callers choose a size by
 * picking the Large, Medium or Small property. Every small and large call passes null as a second
 * argument, while medium calls pass only the key.
 */
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImageResources
    {
        /// <summary>
        /// The key is a plain string literal, so a misspelt key still compiles and only shows up
        /// when the lookup runs. The Large and Small properties for one icon must carry identical
        /// text to stay in step.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMagnifierZoomOutLarge
        {
            // The getter body is a single call whose result goes straight back to the caller
            // without checks, so whatever the helper returns for this key is what the caller
            // receives.
            get { return GetLargeImage("RibbonMagnifierZoomOut", null); }
        }
        
        /// <summary>
        /// Shares the "RibbonMagnifierZoomOut" key with the large property above, so both sizes
        /// draw on one named icon.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMagnifierZoomOutSmall
        {
            get { return GetSmallImage("RibbonMagnifierZoomOut", null); }
        }
        
        /// <summary>
        /// Unlike the zoom-out pair, this small image reads the "RibbonSearch" key rather than a
        /// magnifier key. It therefore shows the same picture as any property that asks for
        /// "RibbonSearch" at small size, and changing that key's artwork changes both. No large
        /// magnifier-zoom property sits beside it.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMagnifierZoomSmall
        {
            get { return GetSmallImage("RibbonSearch", null); }
        }
        
        /// <summary>
        /// Mail, entry management and map each come as a Large/Small pair built on one key, which
        /// is the pattern most icons here follow.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMailLarge
        {
            get { return GetLargeImage("RibbonMail", null); }
        }
        
        /// <summary>
        /// Small mail image on the same "RibbonMail" key as the large one, so both sizes stay the
        /// same icon.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMailSmall
        {
            get { return GetSmallImage("RibbonMail", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonManageEntryLarge
        {
            get { return GetLargeImage("RibbonManageEntry", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonManageEntrySmall
        {
            get { return GetSmallImage("RibbonManageEntry", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMapLarge
        {
            get { return GetLargeImage("RibbonMap", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMapSmall
        {
            get { return GetSmallImage("RibbonMap", null); }
        }
        
        /// <summary>
        /// The key is the singular "RibbonMigrateCustomImage" while the property name says Images.
        /// The lookup goes by the key, so renaming the property leaves the image unchanged. Only a
        /// large size is exposed for this icon among these properties.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMigrateCustomImagesLarge
        {
            get { return GetLargeImage("RibbonMigrateCustomImage", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMinimizeLarge
        {
            get { return GetLargeImage("RibbonMinimize", null); }
        }
        
        /// <summary>
        /// Minimize offers large and small sizes only, with no medium getter beside them.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMinimizeSmall
        {
            get { return GetSmallImage("RibbonMinimize", null); }
        }
        
        /// <summary>
        /// "RibbonMore" is offered at all three sizes. Its medium getter below is one of eight here
        /// and calls GetMediumImage with the key alone, without the null second argument the other
        /// two sizes pass.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMoreLarge
        {
            get { return GetLargeImage("RibbonMore", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMoreMedium
        {
            // Medium lookups pass just the key, so no second argument can be supplied at this size
            // the way it can for the large and small helpers.
            get { return GetMediumImage("RibbonMore"); }
        }
        
        public static Daldevel.Drawing.Image RibbonMoreSmall
        {
            get { return GetSmallImage("RibbonMore", null); }
        }
        
        /// <summary>
        /// "RibbonMoveFolder" appears here at three sizes and is also reused by the
        /// move-to-new-group properties below, so new artwork for this key changes both commands.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMoveFolderLarge
        {
            get { return GetLargeImage("RibbonMoveFolder", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMoveFolderMedium
        {
            get { return GetMediumImage("RibbonMoveFolder"); }
        }
        
        public static Daldevel.Drawing.Image RibbonMoveFolderSmall
        {
            get { return GetSmallImage("RibbonMoveFolder", null); }
        }
        
        /// <summary>
        /// Reuses the "RibbonMoveFolder" key, so the move-to-new-group command shows the same large
        /// image as the move-folder command. No RibbonMoveToNewGroup key is read anywhere here.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMoveToNewGroupLarge
        {
            get { return GetLargeImage("RibbonMoveFolder", null); }
        }
        
        /// <summary>
        /// Small twin of the alias above, also reading "RibbonMoveFolder". Both properties must be
        /// changed together if this command is given its own icon.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMoveToNewGroupSmall
        {
            get { return GetSmallImage("RibbonMoveFolder", null); }
        }
        
        /// <summary>
        /// The MRU icon is exposed at large, medium and small sizes from the one "RibbonMRU" key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMRULarge
        {
            get { return GetLargeImage("RibbonMRU", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMRUMedium
        {
            get { return GetMediumImage("RibbonMRU"); }
        }
        
        public static Daldevel.Drawing.Image RibbonMRUSmall
        {
            get { return GetSmallImage("RibbonMRU", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMstscLarge
        {
            // The "RibbonMstsc" key matches the property name minus its size suffix, so this pair
            // needs no alias tracing.
            get { return GetLargeImage("RibbonMstsc", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMstscSmall
        {
            get { return GetSmallImage("RibbonMstsc", null); }
        }
        
        /// <summary>
        /// The multi-vault advanced search pair reads its own key at both sizes, separate from the
        /// "RibbonSearch" key used by the small magnifier property.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMultiVaultAdvancedSearchLarge
        {
            get { return GetLargeImage("RibbonMultiVaultAdvancedSearch", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMultiVaultAdvancedSearchSmall
        {
            get { return GetSmallImage("RibbonMultiVaultAdvancedSearch", null); }
        }
        
        /// <summary>
        /// The four "RibbonMy..." pairs each read a key equal to the property name without its size
        /// suffix, so for these entries the name alone predicts the key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonMyAccountInfoLarge
        {
            get { return GetLargeImage("RibbonMyAccountInfo", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMyAccountInfoSmall
        {
            get { return GetSmallImage("RibbonMyAccountInfo", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMyDataSourceInfoLarge
        {
            get { return GetLargeImage("RibbonMyDataSourceInfo", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMyDataSourceInfoSmall
        {
            get { return GetSmallImage("RibbonMyDataSourceInfo", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMyPersonalCredentialsLarge
        {
            get { return GetLargeImage("RibbonMyPersonalCredentials", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMyPersonalCredentialsSmall
        {
            get { return GetSmallImage("RibbonMyPersonalCredentials", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMyPersonalPrivateKeyLarge
        {
            get { return GetLargeImage("RibbonMyPersonalPrivateKey", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonMyPersonalPrivateKeySmall
        {
            get { return GetSmallImage("RibbonMyPersonalPrivateKey", null); }
        }
        
        /// <summary>
        /// Navigation and NetStat each pair one key across large and small sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonNavigationLarge
        {
            get { return GetLargeImage("RibbonNavigation", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNavigationSmall
        {
            get { return GetSmallImage("RibbonNavigation", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNetStatLarge
        {
            get { return GetLargeImage("RibbonNetStat", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNetStatSmall
        {
            get { return GetSmallImage("RibbonNetStat", null); }
        }
        
        /// <summary>
        /// New-document and new-folder pairs read their own keys, unlike the plain "New" pair
        /// below, which borrows another key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonNewDocumentLarge
        {
            get { return GetLargeImage("RibbonNewDocument", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNewDocumentSmall
        {
            get { return GetSmallImage("RibbonNewDocument", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNewFolderLarge
        {
            get { return GetLargeImage("RibbonNewFolder", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNewFolderSmall
        {
            get { return GetSmallImage("RibbonNewFolder", null); }
        }
        
        /// <summary>
        /// The "New" command has no key of its own. Both sizes read "RibbonAdd", so it shows the
        /// add icon, and any other property that uses "RibbonAdd" shares that picture.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonNewLarge
        {
            get { return GetLargeImage("RibbonAdd", null); }
        }
        
        /// <summary>
        /// Small counterpart, also on "RibbonAdd". Keep both keys equal so that the two sizes
        /// match.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonNewSmall
        {
            get { return GetSmallImage("RibbonAdd", null); }
        }
        
        /// <summary>
        /// Credential-state icons: the no-console-no-credential pair and the no-credential pair
        /// each use a distinct key, so the two states can be told apart at either size.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonNoConsoleNoCredentialLarge
        {
            get { return GetLargeImage("RibbonNoConsoleNoCredential", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNoConsoleNoCredentialSmall
        {
            get { return GetSmallImage("RibbonNoConsoleNoCredential", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNoCredentialLarge
        {
            get { return GetLargeImage("RibbonNoCredential", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNoCredentialSmall
        {
            get { return GetSmallImage("RibbonNoCredential", null); }
        }
        
        /// <summary>
        /// Note and notification are separate keys that differ only by suffix, so a mix-up between
        /// them would compile and silently swap the icons.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonNoteLarge
        {
            get { return GetLargeImage("RibbonNote", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNoteSmall
        {
            get { return GetSmallImage("RibbonNote", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNotificationLarge
        {
            get { return GetLargeImage("RibbonNotification", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonNotificationSmall
        {
            get { return GetSmallImage("RibbonNotification", null); }
        }
        
        /// <summary>
        /// Online help reads the "RibbonHelp" key rather than an online-help one, so it shares its
        /// picture with anything else that asks for the help icon.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonOnlineHelpLarge
        {
            get { return GetLargeImage("RibbonHelp", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonOnlineHelpSmall
        {
            get { return GetSmallImage("RibbonHelp", null); }
        }
        
        /// <summary>
        /// The opened state reads "RibbonRun", so an opened item shows the run icon at both sizes
        /// rather than a dedicated image.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonOpenedLarge
        {
            get { return GetLargeImage("RibbonRun", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonOpenedSmall
        {
            get { return GetSmallImage("RibbonRun", null); }
        }
        
        /// <summary>
        /// Open-host, open and open-web are three separate keys. Only their first word matches, so
        /// each can carry its own picture.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonOpenHostLarge
        {
            get { return GetLargeImage("RibbonOpenHost", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonOpenHostSmall
        {
            get { return GetSmallImage("RibbonOpenHost", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonOpenLarge
        {
            get { return GetLargeImage("RibbonOpen", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonOpenSmall
        {
            get { return GetSmallImage("RibbonOpen", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonOpenWebLarge
        {
            get { return GetLargeImage("RibbonOpenWeb", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonOpenWebSmall
        {
            get { return GetSmallImage("RibbonOpenWeb", null); }
        }
        
        /// <summary>
        /// Options is one of the icons exposed at three sizes, and its medium call again takes the
        /// key alone.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonOptionsLarge
        {
            get { return GetLargeImage("RibbonOptions", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonOptionsMedium
        {
            get { return GetMediumImage("RibbonOptions"); }
        }
        
        public static Daldevel.Drawing.Image RibbonOptionsSmall
        {
            get { return GetSmallImage("RibbonOptions", null); }
        }
        
        /// <summary>
        /// The OTP icon has large and medium properties but no small one, so a caller that needs it
        /// small has no property here to read.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonOTPLarge
        {
            get { return GetLargeImage("RibbonOTP", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonOTPMedium
        {
            // Like every medium getter here, this calls GetMediumImage with the key alone.
            get { return GetMediumImage("RibbonOTP"); }
        }
        
        /// <summary>
        /// The pack-data-source pair reads one key at both sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPackDataSourceLarge
        {
            get { return GetLargeImage("RibbonPackDataSource", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPackDataSourceSmall
        {
            get { return GetSmallImage("RibbonPackDataSource", null); }
        }
        
        /// <summary>
        /// "RibbonPAMVault" and "RibbonPAM" are distinct keys, so the PAM vault and PAM pairs can
        /// differ even though one key begins with the other.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPAMVaultLarge
        {
            get { return GetLargeImage("RibbonPAMVault", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPAMVaultSmall
        {
            get { return GetSmallImage("RibbonPAMVault", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPAMLarge
        {
            get { return GetLargeImage("RibbonPAM", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPAMSmall
        {
            get { return GetSmallImage("RibbonPAM", null); }
        }
        
        /// <summary>
        /// Password-age pair on its own key, with one key shared across both sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPasswordAgoLarge
        {
            get { return GetLargeImage("RibbonPasswordAgo", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordAgoSmall
        {
            get { return GetSmallImage("RibbonPasswordAgo", null); }
        }
        
        /// <summary>
        /// The password-analyser pair is split. Its large property is here and its small property
        /// comes after the entry-security-analyzer pair, so the listing is not strictly
        /// alphabetical at this point.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPasswordAnalyserLarge
        {
            get { return GetLargeImage("RibbonPasswordAnalyser", null); }
        }
        
        /// <summary>
        /// The entry-security-analyzer pair sits inside the password block and lists its small size
        /// before its large one. Declaration order has no effect on lookup.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonEntrySecurityAnalyzerSmall
        {
            get { return GetSmallImage("RibbonEntrySecurityAnalyzer", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonEntrySecurityAnalyzerLarge
        {
            get { return GetLargeImage("RibbonEntrySecurityAnalyzer", null); }
        }
        
        /// <summary>
        /// Small half of the password-analyser pair, reading the same "RibbonPasswordAnalyser" key
        /// as the large property above.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPasswordAnalyserSmall
        {
            get { return GetSmallImage("RibbonPasswordAnalyser", null); }
        }
        
        /// <summary>
        /// Password complexity, forbidden, generator, history, list and template pairs each map
        /// one-to-one onto keys that match their names.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPasswordComplexityLarge
        {
            get { return GetLargeImage("RibbonPasswordComplexity", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordComplexitySmall
        {
            get { return GetSmallImage("RibbonPasswordComplexity", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordForbiddenLarge
        {
            get { return GetLargeImage("RibbonPasswordForbidden", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordForbiddenSmall
        {
            get { return GetSmallImage("RibbonPasswordForbidden", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordGeneratorLarge
        {
            get { return GetLargeImage("RibbonPasswordGenerator", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordGeneratorSmall
        {
            get { return GetSmallImage("RibbonPasswordGenerator", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordHistoryLarge
        {
            get { return GetLargeImage("RibbonPasswordHistory", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordHistorySmall
        {
            get { return GetSmallImage("RibbonPasswordHistory", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordListLarge
        {
            get { return GetLargeImage("RibbonPasswordList", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordListSmall
        {
            get { return GetSmallImage("RibbonPasswordList", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordTemplateLarge
        {
            get { return GetLargeImage("RibbonPasswordTemplate", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasswordTemplateSmall
        {
            get { return GetSmallImage("RibbonPasswordTemplate", null); }
        }
        
        /// <summary>
        /// Paste, pause and peripheral-device pairs each read a single key at both sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPasteLarge
        {
            get { return GetLargeImage("RibbonPaste", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPasteSmall
        {
            get { return GetSmallImage("RibbonPaste", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPauseLarge
        {
            get { return GetLargeImage("RibbonPause", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPauseSmall
        {
            get { return GetSmallImage("RibbonPause", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPeripheralDevicesLarge
        {
            get { return GetLargeImage("RibbonPeripheralDevices", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPeripheralDevicesSmall
        {
            get { return GetSmallImage("RibbonPeripheralDevices", null); }
        }
        
        /// <summary>
        /// Personal connection is offered at three sizes and is one of eight icons here with a
        /// medium getter.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPersonalConnectionLarge
        {
            get { return GetLargeImage("RibbonPersonalConnection", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPersonalConnectionMedium
        {
            get { return GetMediumImage("RibbonPersonalConnection"); }
        }
        
        public static Daldevel.Drawing.Image RibbonPersonalConnectionSmall
        {
            get { return GetSmallImage("RibbonPersonalConnection", null); }
        }
        
        /// <summary>
        /// Phone pair on a single key shared by its large and small properties.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPhoneLarge
        {
            get { return GetLargeImage("RibbonPhone", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPhoneSmall
        {
            get { return GetSmallImage("RibbonPhone", null); }
        }
        
        /// <summary>
        /// Ping and pin differ by one letter in both property names and keys. A swapped key would
        /// still compile and silently show the other icon.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPingLarge
        {
            get { return GetLargeImage("RibbonPing", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPingSmall
        {
            get { return GetSmallImage("RibbonPing", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPinLarge
        {
            get { return GetLargeImage("RibbonPin", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPinSmall
        {
            get { return GetSmallImage("RibbonPin", null); }
        }
        
        /// <summary>
        /// The play-list pairs are interleaved: large plain, large new, small new, small plain.
        /// Each small property must read the same key as its large partner.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPlayListLarge
        {
            get { return GetLargeImage("RibbonPlayList", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPlayListNewLarge
        {
            get { return GetLargeImage("RibbonPlayListNew", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPlayListNewSmall
        {
            get { return GetSmallImage("RibbonPlayListNew", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPlayListSmall
        {
            get { return GetSmallImage("RibbonPlayList", null); }
        }
        
        /// <summary>
        /// Port-generator and port-scan are separate keys, each with a Large/Small pair.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPortGeneratorLarge
        {
            get { return GetLargeImage("RibbonPortGenerator", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPortGeneratorSmall
        {
            get { return GetSmallImage("RibbonPortGenerator", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPortScanLarge
        {
            get { return GetLargeImage("RibbonPortScan", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPortScanSmall
        {
            get { return GetSmallImage("RibbonPortScan", null); }
        }
        
        /// <summary>
        /// PowerShell pair on one key at both sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPowerShellLarge
        {
            get { return GetLargeImage("RibbonPowerShell", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPowerShellSmall
        {
            get { return GetSmallImage("RibbonPowerShell", null); }
        }
        
        /// <summary>
        /// The printer command reads "RibbonPrint", the same key as the print pair below and the
        /// remote-printer pair further down, so all three commands share one image per size.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPrinterLarge
        {
            get { return GetLargeImage("RibbonPrint", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPrinterSmall
        {
            get { return GetSmallImage("RibbonPrint", null); }
        }
        
        /// <summary>
        /// Print pair on "RibbonPrint", the key that the printer and remote-printer properties also
        /// read.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPrintLarge
        {
            get { return GetLargeImage("RibbonPrint", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPrintSmall
        {
            get { return GetSmallImage("RibbonPrint", null); }
        }
        
        /// <summary>
        /// Private-key pair on its own key, distinct from the "RibbonMyPersonalPrivateKey" key used
        /// by the personal private-key pair.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPrivateKeyLarge
        {
            get { return GetLargeImage("RibbonPrivateKey", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPrivateKeySmall
        {
            get { return GetSmallImage("RibbonPrivateKey", null); }
        }
        
        /// <summary>
        /// Privileged account, profiler and provider each have a Large/Small pair that matches its
        /// own key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPrivilegedAccountLarge
        {
            get { return GetLargeImage("RibbonPrivilegedAccount", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPrivilegedAccountSmall
        {
            get { return GetSmallImage("RibbonPrivilegedAccount", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonProfilerLarge
        {
            get { return GetLargeImage("RibbonProfiler", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonProfilerSmall
        {
            get { return GetSmallImage("RibbonProfiler", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonProviderLarge
        {
            get { return GetLargeImage("RibbonProvider", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonProviderSmall
        {
            get { return GetSmallImage("RibbonProvider", null); }
        }
        
        /// <summary>
        /// Proxy and proxy-server are distinct keys. Their pairs are interleaved, with the proxy
        /// large property first and the proxy small property last.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonProxyLarge
        {
            get { return GetLargeImage("RibbonProxy", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonProxyServerLarge
        {
            get { return GetLargeImage("RibbonProxyServer", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonProxyServerSmall
        {
            get { return GetSmallImage("RibbonProxyServer", null); }
        }
        
        /// <summary>
        /// Small half of the plain proxy pair, on the same "RibbonProxy" key as the large property
        /// before the proxy-server pair.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonProxySmall
        {
            get { return GetSmallImage("RibbonProxy", null); }
        }
        
        /// <summary>
        /// The PuTTY manager properties read the shorter "RibbonPutty" key, not a key named after
        /// the manager.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonPuttyManagerLarge
        {
            get { return GetLargeImage("RibbonPutty", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonPuttyManagerSmall
        {
            get { return GetSmallImage("RibbonPutty", null); }
        }
        
        /// <summary>
        /// Quick-connect pair on a single key shared by both sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonQuickConnectLarge
        {
            get { return GetLargeImage("RibbonQuickConnect", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonQuickConnectSmall
        {
            get { return GetSmallImage("RibbonQuickConnect", null); }
        }
        
        /// <summary>
        /// RD commander and RDMA pairs each read a key equal to their property name without its
        /// size suffix.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRDCommanderLarge
        {
            get { return GetLargeImage("RibbonRDCommander", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDCommanderSmall
        {
            get { return GetSmallImage("RibbonRDCommander", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDMALarge
        {
            get { return GetLargeImage("RibbonRDMA", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDMASmall
        {
            get { return GetSmallImage("RibbonRDMA", null); }
        }
        
        /// <summary>
        /// The RDMO backup group mixes its own keys with a shared one. Execute, info, restore and
        /// plain backup use "RibbonRDMOBackup..." keys, while history reads the general
        /// "RibbonBackupHistory" key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRDMOBackupExecuteLarge
        {
            get { return GetLargeImage("RibbonRDMOBackupExecute", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDMOBackupExecuteSmall
        {
            get { return GetSmallImage("RibbonRDMOBackupExecute", null); }
        }
        
        /// <summary>
        /// Backup history reads "RibbonBackupHistory" without the RDMO part, so it shares its image
        /// with anything else that uses that key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRDMOBackupHistoryLarge
        {
            get { return GetLargeImage("RibbonBackupHistory", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDMOBackupHistorySmall
        {
            get { return GetSmallImage("RibbonBackupHistory", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDMOBackupInfoLarge
        {
            get { return GetLargeImage("RibbonRDMOBackupInfo", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDMOBackupInfoSmall
        {
            get { return GetSmallImage("RibbonRDMOBackupInfo", null); }
        }
        
        /// <summary>
        /// The plain RDMO backup pair is split: the large property is here and the small one
        /// follows the restore pair.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRDMOBackupLarge
        {
            get { return GetLargeImage("RibbonRDMOBackup", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDMOBackupRestoreLarge
        {
            get { return GetLargeImage("RibbonRDMOBackupRestore", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDMOBackupRestoreSmall
        {
            get { return GetSmallImage("RibbonRDMOBackupRestore", null); }
        }
        
        /// <summary>
        /// Small half of the plain backup pair, on the same "RibbonRDMOBackup" key as the large
        /// property placed before the restore pair.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRDMOBackupSmall
        {
            get { return GetSmallImage("RibbonRDMOBackup", null); }
        }
        
        /// <summary>
        /// The plain RDMO pair uses the shortest key of the group, so its images are separate from
        /// every backup-related key above.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRDMOLarge
        {
            get { return GetLargeImage("RibbonRDMO", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDMOSmall
        {
            get { return GetSmallImage("RibbonRDMO", null); }
        }
        
        /// <summary>
        /// RDP pair on one key at both sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRDPLarge
        {
            get { return GetLargeImage("RibbonRDP", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRDPSmall
        {
            get { return GetSmallImage("RibbonRDP", null); }
        }
        
        /// <summary>
        /// Reconnect is offered at three sizes, and the medium call passes only the key.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonReconnectLarge
        {
            get { return GetLargeImage("RibbonReconnect", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonReconnectMedium
        {
            get { return GetMediumImage("RibbonReconnect"); }
        }
        
        public static Daldevel.Drawing.Image RibbonReconnectSmall
        {
            get { return GetSmallImage("RibbonReconnect", null); }
        }
        
        /// <summary>
        /// Record, record-start and record-stop are three separate keys, so starting and stopping
        /// can show pictures that differ from the plain record icon.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRecordLarge
        {
            get { return GetLargeImage("RibbonRecord", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRecordSmall
        {
            get { return GetSmallImage("RibbonRecord", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRecordStartLarge
        {
            get { return GetLargeImage("RibbonRecordStart", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRecordStartSmall
        {
            get { return GetSmallImage("RibbonRecordStart", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRecordStopLarge
        {
            get { return GetLargeImage("RibbonRecordStop", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRecordStopSmall
        {
            get { return GetSmallImage("RibbonRecordStop", null); }
        }
        
        /// <summary>
        /// Refactor parent and un-parent use their own keys, while refactor template and refactor
        /// type below borrow other keys.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRefactorParentLarge
        {
            get { return GetLargeImage("RibbonRefactorParent", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRefactorParentSmall
        {
            get { return GetSmallImage("RibbonRefactorParent", null); }
        }
        
        /// <summary>
        /// Refactor template reads the general "RibbonTemplate" key, so it shows the template icon
        /// at both sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRefactorTemplateLarge
        {
            get { return GetLargeImage("RibbonTemplate", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRefactorTemplateSmall
        {
            get { return GetSmallImage("RibbonTemplate", null); }
        }
        
        /// <summary>
        /// Refactor type reads "RibbonSession", so changing the session icon also changes this
        /// command's picture at both sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRefactorTypeLarge
        {
            get { return GetLargeImage("RibbonSession", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRefactorTypeSmall
        {
            get { return GetSmallImage("RibbonSession", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRefactorUnParentLarge
        {
            get { return GetLargeImage("RibbonRefactorUnParent", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRefactorUnParentSmall
        {
            get { return GetSmallImage("RibbonRefactorUnParent", null); }
        }
        
        /// <summary>
        /// Refresh-clean, refresh-from-AD and plain refresh each have their own key and a
        /// Large/Small pair.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRefreshCleanLarge
        {
            get { return GetLargeImage("RibbonRefreshClean", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRefreshCleanSmall
        {
            get { return GetSmallImage("RibbonRefreshClean", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRefreshFromADLarge
        {
            get { return GetLargeImage("RibbonRefreshFromAD", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRefreshFromADSmall
        {
            get { return GetSmallImage("RibbonRefreshFromAD", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRefreshLarge
        {
            get { return GetLargeImage("RibbonRefresh", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRefreshSmall
        {
            get { return GetSmallImage("RibbonRefresh", null); }
        }
        
        /// <summary>
        /// Register-version and RemoteApp manager pairs read keys that match their property names.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRegisterVersionLarge
        {
            get { return GetLargeImage("RibbonRegisterVersion", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRegisterVersionSmall
        {
            get { return GetSmallImage("RibbonRegisterVersion", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteAppManagerLarge
        {
            get { return GetLargeImage("RibbonRemoteAppManager", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteAppManagerSmall
        {
            get { return GetSmallImage("RibbonRemoteAppManager", null); }
        }
        
        /// <summary>
        /// The remote-tool block maps each command onto a general key: remote event onto
        /// "RibbonEventViewer", process onto "RibbonProcess", program onto "RibbonCommandLine",
        /// registry onto "RibbonRegistry", service onto "RibbonServices" and share onto
        /// "RibbonShare".
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRemoteEventLarge
        {
            get { return GetLargeImage("RibbonEventViewer", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteEventSmall
        {
            get { return GetSmallImage("RibbonEventViewer", null); }
        }
        
        /// <summary>
        /// Remote printer reads "RibbonPrint", making it the third pair here on that key after
        /// printer and print.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRemotePrinterLarge
        {
            get { return GetLargeImage("RibbonPrint", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemotePrinterSmall
        {
            get { return GetSmallImage("RibbonPrint", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteProcessLarge
        {
            get { return GetLargeImage("RibbonProcess", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteProcessSmall
        {
            get { return GetSmallImage("RibbonProcess", null); }
        }
        
        /// <summary>
        /// Remote program reads "RibbonCommandLine", so it shows the command-line icon at both
        /// sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRemoteProgramLarge
        {
            get { return GetLargeImage("RibbonCommandLine", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteProgramSmall
        {
            get { return GetSmallImage("RibbonCommandLine", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteRegistryLarge
        {
            get { return GetLargeImage("RibbonRegistry", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteRegistrySmall
        {
            get { return GetSmallImage("RibbonRegistry", null); }
        }
        
        /// <summary>
        /// Remote service reads the plural "RibbonServices" key, which differs from the singular
        /// wording of the property name.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRemoteServiceLarge
        {
            get { return GetLargeImage("RibbonServices", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteServiceSmall
        {
            get { return GetSmallImage("RibbonServices", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteShareLarge
        {
            get { return GetLargeImage("RibbonShare", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRemoteShareSmall
        {
            get { return GetSmallImage("RibbonShare", null); }
        }
        
        /// <summary>
        /// Rename is the last icon here with a medium getter, and that getter is again called with
        /// the key alone.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRenameLarge
        {
            get { return GetLargeImage("RibbonRename", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRenameMedium
        {
            get { return GetMediumImage("RibbonRename"); }
        }
        
        public static Daldevel.Drawing.Image RibbonRenameSmall
        {
            get { return GetSmallImage("RibbonRename", null); }
        }
        
        /// <summary>
        /// Renaming a snapshot reads "RibbonScreenshotRename", a key worded differently from the
        /// property name. When tracing this image, search by the key rather than by the property
        /// name.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRenameSnapshotLarge
        {
            get { return GetLargeImage("RibbonScreenshotRename", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonRenameSnapshotSmall
        {
            get { return GetSmallImage("RibbonScreenshotRename", null); }
        }
        
        /// <summary>
        /// Reorder and report pairs each read one key at both sizes.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonReorderLarge
        {
            get { return GetLargeImage("RibbonReorder", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonReorderSmall
        {
            get { return GetSmallImage("RibbonReorder", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonReportLarge
        {
            get { return GetLargeImage("RibbonReport", null); }
        }
        
        public static Daldevel.Drawing.Image RibbonReportSmall
        {
            get { return GetSmallImage("RibbonReport", null); }
        }
        
        /// <summary>
        /// Only a large repository image is exposed here. No small property reads the
        /// "RibbonRepository" key among these getters.
        /// </summary>
        public static Daldevel.Drawing.Image RibbonRepositoryLarge
        {
            get { return GetLargeImage("RibbonRepository", null); }
        }
        
    }
}
