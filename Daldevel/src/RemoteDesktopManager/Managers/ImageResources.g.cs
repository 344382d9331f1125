#nullable disable

using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImageResources
    {
        #region Image Definitions

        public static Daldevel.Drawing.Image CredentialOTPLarge { get => GetLargeImage("CredentialOTP"); }
        public static Daldevel.Drawing.Image CredentialOTPSmall { get => GetSmallImage("CredentialOTP"); }

        public static Daldevel.Drawing.Image CredentialPAMLarge { get => GetLargeImage("CredentialPAM"); }
        public static Daldevel.Drawing.Image CredentialPAMSmall { get => GetSmallImage("CredentialPAM"); }

        public static Daldevel.Drawing.Image CredentialPassPortalLarge { get => GetLargeImage("CredentialPassPortal"); }
        public static Daldevel.Drawing.Image CredentialPassPortalSmall { get => GetSmallImage("CredentialPassPortal"); }

        public static Daldevel.Drawing.Image CredentialPasswordBoxLarge { get => GetLargeImage("CredentialPasswordBox"); }
        public static Daldevel.Drawing.Image CredentialPasswordBoxSmall { get => GetSmallImage("CredentialPasswordBox"); }

        public static Daldevel.Drawing.Image CredentialPasswordListLarge { get => GetLargeImage("CredentialPasswordList"); }
        public static Daldevel.Drawing.Image CredentialPasswordListSmall { get => GetSmallImage("CredentialPasswordList"); }

        public static Daldevel.Drawing.Image CredentialPasswordSafeLarge { get => GetLargeImage("CredentialPasswordSafe"); }
        public static Daldevel.Drawing.Image CredentialPasswordSafeSmall { get => GetSmallImage("CredentialPasswordSafe"); }

        public static Daldevel.Drawing.Image CredentialPasswordstateLarge { get => GetLargeImage("CredentialPasswordstate"); }
        public static Daldevel.Drawing.Image CredentialPasswordstateSmall { get => GetSmallImage("CredentialPasswordstate"); }

        public static Daldevel.Drawing.Image CredentialPleasantPasswordServerLarge { get => GetLargeImage("CredentialPleasantPasswordServer"); }
        public static Daldevel.Drawing.Image CredentialPleasantPasswordServerSmall { get => GetSmallImage("CredentialPleasantPasswordServer"); }

        public static Daldevel.Drawing.Image CredentialPMProLarge { get => GetLargeImage("CredentialPMPro"); }
        public static Daldevel.Drawing.Image CredentialPMProSmall { get => GetSmallImage("CredentialPMPro"); }

        public static Daldevel.Drawing.Image CredentialPrivateKeyLarge { get => GetLargeImage("CredentialPrivateKey"); }
        public static Daldevel.Drawing.Image CredentialPrivateKeySmall { get => GetSmallImage("CredentialPrivateKey"); }

        public static Daldevel.Drawing.Image CredentialPrivilegedAccountLarge { get => GetLargeImage("CredentialPrivilegedAccount"); }
        public static Daldevel.Drawing.Image CredentialPrivilegedAccountSmall { get => GetSmallImage("CredentialPrivilegedAccount"); }

        public static Daldevel.Drawing.Image CredentialRoboFormLarge { get => GetLargeImage("CredentialRoboForm"); }
        public static Daldevel.Drawing.Image CredentialRoboFormSmall { get => GetSmallImage("CredentialRoboForm"); }

        public static Daldevel.Drawing.Image CredentialSecretServerLarge { get => GetLargeImage("CredentialSecretServer"); }
        public static Daldevel.Drawing.Image CredentialSecretServerSmall { get => GetSmallImage("CredentialSecretServer"); }

        public static Daldevel.Drawing.Image CredentialStickyPasswordLarge { get => GetLargeImage("CredentialStickyPassword"); }
        public static Daldevel.Drawing.Image CredentialStickyPasswordSmall { get => GetSmallImage("CredentialStickyPassword"); }

        public static Daldevel.Drawing.Image CredentialTeampassLarge { get => GetLargeImage("CredentialTeampass"); }
        public static Daldevel.Drawing.Image CredentialTeampassSmall { get => GetSmallImage("CredentialTeampass"); }

        public static Daldevel.Drawing.Image CredentialTopicusKeyHubLarge { get => GetLargeImage("CredentialTopicusKeyHub"); }

        public static Daldevel.Drawing.Image CredentialTrueKeyLarge { get => GetLargeImage("CredentialTrueKey"); }
        public static Daldevel.Drawing.Image CredentialTrueKeySmall { get => GetSmallImage("CredentialTrueKey"); }

        public static Daldevel.Drawing.Image CredentialVaultLarge { get => GetLargeImage("CredentialVault"); }
        public static Daldevel.Drawing.Image CredentialVaultSmall { get => GetSmallImage("CredentialVault"); }

        public static Daldevel.Drawing.Image CredentialWindowsCredentialManagerLarge { get => GetLargeImage("CredentialWindowsCredentialManager"); }
        public static Daldevel.Drawing.Image CredentialWindowsCredentialManagerSmall { get => GetSmallImage("CredentialWindowsCredentialManager"); }

        public static Daldevel.Drawing.Image CredentialZohoVaultLarge { get => GetLargeImage("CredentialZohoVault"); }
        public static Daldevel.Drawing.Image CredentialZohoVaultSmall { get => GetSmallImage("CredentialZohoVault"); }

        public static Daldevel.Drawing.Image DataEntryAccountLarge { get => GetLargeImage("DataEntryAccount"); }
        public static Daldevel.Drawing.Image DataEntryAccountSmall { get => GetSmallImage("DataEntryAccount"); }

        public static Daldevel.Drawing.Image DataEntryAlarmLarge { get => GetLargeImage("DataEntryAlarm"); }
        public static Daldevel.Drawing.Image DataEntryAlarmSmall { get => GetSmallImage("DataEntryAlarm"); }

        public static Daldevel.Drawing.Image DataEntryIPListLarge { get => GetLargeImage("DataEntryIPList"); }
        public static Daldevel.Drawing.Image DataEntryIPListSmall { get => GetSmallImage("DataEntryIPList"); }

        public static Daldevel.Drawing.Image DataEntryApplicationSendKeyLarge { get => GetLargeImage("DataEntryApplicationSendKey"); }
        public static Daldevel.Drawing.Image DataEntryApplicationSendKeySmall { get => GetSmallImage("DataEntryApplicationSendKey"); }

        public static Daldevel.Drawing.Image DataEntryBankLarge { get => GetLargeImage("DataEntryBank"); }
        public static Daldevel.Drawing.Image DataEntryBankSmall { get => GetSmallImage("DataEntryBank"); }

        public static Daldevel.Drawing.Image DataEntryBitcoinLarge { get => GetLargeImage("DataEntryBitcoin"); }
        public static Daldevel.Drawing.Image DataEntryBitcoinSmall { get => GetSmallImage("DataEntryBitcoin"); }

        public static Daldevel.Drawing.Image DataEntryCreditCardLarge { get => GetLargeImage("DataEntryCreditCard"); }
        public static Daldevel.Drawing.Image DataEntryCreditCardSmall { get => GetSmallImage("DataEntryCreditCard"); }

        public static Daldevel.Drawing.Image DataEntryDriverLicenseLarge { get => GetLargeImage("DataEntryDriverLicense"); }
        public static Daldevel.Drawing.Image DataEntryDriverLicenseSmall { get => GetSmallImage("DataEntryDriverLicense"); }

        public static Daldevel.Drawing.Image DataEntryEmailLarge { get => GetLargeImage("DataEntryEmail"); }
        public static Daldevel.Drawing.Image DataEntryEmailSmall { get => GetSmallImage("DataEntryEmail"); }

        public static Daldevel.Drawing.Image DataEntryMembershipLarge { get => GetLargeImage("DataEntryMembership"); }
        public static Daldevel.Drawing.Image DataEntryMembershipSmall { get => GetSmallImage("DataEntryMembership"); }

        public static Daldevel.Drawing.Image DataEntryOtherLarge { get => GetLargeImage("DataEntryMore"); }
        public static Daldevel.Drawing.Image DataEntryOtherSmall { get => GetSmallImage("DataEntryMore"); }

        public static Daldevel.Drawing.Image DataEntryPassportLarge { get => GetLargeImage("DataEntryPassport"); }
        public static Daldevel.Drawing.Image DataEntryPassportSmall { get => GetSmallImage("DataEntryPassport"); }

        public static Daldevel.Drawing.Image DataEntrySafeDepositLarge { get => GetLargeImage("DataEntrySafeDeposit"); }
        public static Daldevel.Drawing.Image DataEntrySafeDepositSmall { get => GetSmallImage("DataEntrySafeDeposit"); }

        public static Daldevel.Drawing.Image DataEntrySecureNoteLarge { get => GetLargeImage("DataEntrySecureNote"); }
        public static Daldevel.Drawing.Image DataEntrySecureNoteSmall { get => GetSmallImage("DataEntrySecureNote"); }

        public static Daldevel.Drawing.Image DataEntrySerialLarge { get => GetLargeImage("DataEntrySoftware"); }
        public static Daldevel.Drawing.Image DataEntrySerialSmall { get => GetSmallImage("DataEntrySoftware"); }

        public static Daldevel.Drawing.Image DataEntrySocialNumberLarge { get => GetLargeImage("DataEntrySocialNumber"); }
        public static Daldevel.Drawing.Image DataEntrySocialNumberSmall { get => GetSmallImage("DataEntrySocialNumber"); }

        public static Daldevel.Drawing.Image DataEntryWalletLarge { get => GetLargeImage("DataEntryWallet"); }
        public static Daldevel.Drawing.Image DataEntryWalletSmall { get => GetSmallImage("DataEntryWallet"); }

        public static Daldevel.Drawing.Image DataEntryWebLarge { get => GetLargeImage("DataEntryWeb"); }
        public static Daldevel.Drawing.Image DataEntryWebSmall { get => GetSmallImage("DataEntryWeb"); }

        public static Daldevel.Drawing.Image DataEntryWifiLarge { get => GetLargeImage("DataEntryWifi"); }
        public static Daldevel.Drawing.Image DataEntryWifiSmall { get => GetSmallImage("DataEntryWifi"); }

        public static Daldevel.Drawing.Image DocumentCertificateLarge { get => GetLargeImage("DocumentCertificate"); }
        public static Daldevel.Drawing.Image DocumentCertificateSmall { get => GetSmallImage("DocumentCertificate"); }

        public static Daldevel.Drawing.Image DocumentDataSourceConfigurationLarge { get => GetLargeImage("DocumentDatabase"); }
        public static Daldevel.Drawing.Image DocumentDataSourceConfigurationSmall { get => GetSmallImage("DocumentDatabase"); }

        public static Daldevel.Drawing.Image DocumentDefaultLarge { get => GetLargeImage("DocumentDocument"); }
        public static Daldevel.Drawing.Image DocumentDefaultSmall { get => GetSmallImage("DocumentDocument"); }

        public static Daldevel.Drawing.Image DocumentEmailLarge { get => GetLargeImage("DocumentEmail"); }
        public static Daldevel.Drawing.Image DocumentEmailSmall { get => GetSmallImage("DocumentEmail"); }

        public static Daldevel.Drawing.Image DocumentExcelLarge { get => GetLargeImage("DocumentExcel"); }
        public static Daldevel.Drawing.Image DocumentExcelSmall { get => GetSmallImage("DocumentExcel"); }

        public static Daldevel.Drawing.Image DocumentHtmlLarge { get => GetLargeImage("DocumentHtml"); }
        public static Daldevel.Drawing.Image DocumentHtmlSmall { get => GetSmallImage("DocumentHtml"); }

        public static Daldevel.Drawing.Image DocumentImageLarge { get => GetLargeImage("DocumentImage"); }
        public static Daldevel.Drawing.Image DocumentImageSmall { get => GetSmallImage("DocumentImage"); }

        public static Daldevel.Drawing.Image DocumentOfficeLarge { get => GetLargeImage("DocumentOffice"); }
        public static Daldevel.Drawing.Image DocumentOfficeSmall { get => GetSmallImage("DocumentOffice"); }

        public static Daldevel.Drawing.Image DocumentOneNoteLarge { get => GetLargeImage("DocumentOneNote"); }
        public static Daldevel.Drawing.Image DocumentOneNoteSmall { get => GetSmallImage("DocumentOneNote"); }

        public static Daldevel.Drawing.Image DocumentPDFLarge { get => GetLargeImage("DocumentPDF"); }
        public static Daldevel.Drawing.Image DocumentPDFSmall { get => GetSmallImage("DocumentPDF"); }

        public static Daldevel.Drawing.Image DocumentPhonebookLarge { get => GetLargeImage("DocumentPhonebook"); }
        public static Daldevel.Drawing.Image DocumentPhonebookSmall { get => GetSmallImage("DocumentPhonebook"); }

        public static Daldevel.Drawing.Image DocumentPowerPointLarge { get => GetLargeImage("DocumentPowerPoint"); }
        public static Daldevel.Drawing.Image DocumentPowerPointSmall { get => GetSmallImage("DocumentPowerPoint"); }

        public static Daldevel.Drawing.Image DocumentSpreadsheetLarge { get => GetLargeImage("DocumentSpreadsheet"); }
        public static Daldevel.Drawing.Image DocumentSpreadsheetSmall { get => GetSmallImage("DocumentSpreadsheet"); }

        public static Daldevel.Drawing.Image DocumentTextLarge { get => GetLargeImage("DocumentText"); }
        public static Daldevel.Drawing.Image DocumentTextSmall { get => GetSmallImage("DocumentText"); }

        public static Daldevel.Drawing.Image DocumentVideoLarge { get => GetLargeImage("DocumentVideo"); }
        public static Daldevel.Drawing.Image DocumentVideoSmall { get => GetSmallImage("DocumentVideo"); }

        public static Daldevel.Drawing.Image DocumentVisioLarge { get => GetLargeImage("DocumentVisio"); }
        public static Daldevel.Drawing.Image DocumentVisioSmall { get => GetSmallImage("DocumentVisio"); }

        public static Daldevel.Drawing.Image DocumentWordLarge { get => GetLargeImage("DocumentWord"); }
        public static Daldevel.Drawing.Image DocumentWordSmall { get => GetSmallImage("DocumentWord"); }

        public static Daldevel.Drawing.Image GroupCompanyLarge { get => GetLargeImage("GroupCompany"); }
        public static Daldevel.Drawing.Image GroupCompanySmall { get => GetSmallImage("GroupCompany"); }

        public static Daldevel.Drawing.Image GroupCustomerLarge { get => GetLargeImage("GroupCustomer"); }
        public static Daldevel.Drawing.Image GroupCustomerSmall { get => GetSmallImage("GroupCustomer"); }

        public static Daldevel.Drawing.Image GroupDatabaseLarge { get => GetLargeImage("GroupDatabase"); }
        public static Daldevel.Drawing.Image GroupDatabaseSmall { get => GetSmallImage("GroupDatabase"); }

        public static Daldevel.Drawing.Image GroupDeviceLarge { get => GetLargeImage("GroupWifi"); }
        public static Daldevel.Drawing.Image GroupDeviceSmall { get => GetSmallImage("GroupWifi"); }

        public static Daldevel.Drawing.Image GroupDomainLarge { get => GetLargeImage("GroupDomain"); }
        public static Daldevel.Drawing.Image GroupDomainSmall { get => GetSmallImage("GroupDomain"); }

        public static Daldevel.Drawing.Image GroupFolderLarge { get => GetLargeImage("GroupFolder"); }
        public static Daldevel.Drawing.Image GroupFolderSmall { get => GetSmallImage("GroupFolder"); }

        public static Daldevel.Drawing.Image GroupIdentityLarge { get => GetLargeImage("GroupIdentity"); }
        public static Daldevel.Drawing.Image GroupIdentitySmall { get => GetSmallImage("GroupIdentity"); }

        public static Daldevel.Drawing.Image GroupPrinterLarge { get => GetLargeImage("GroupPrint"); }
        public static Daldevel.Drawing.Image GroupPrinterSmall { get => GetSmallImage("GroupPrint"); }

        public static Daldevel.Drawing.Image GroupRootLarge { get => GetLargeImage("GroupRoot"); }
        public static Daldevel.Drawing.Image GroupRootSmall { get => GetSmallImage("GroupRoot"); }

        public static Daldevel.Drawing.Image GroupServerLarge { get => GetLargeImage("GroupServer"); }
        public static Daldevel.Drawing.Image GroupServerSmall { get => GetSmallImage("GroupServer"); }

        public static Daldevel.Drawing.Image GroupShareLarge { get => GetLargeImage("GroupShare"); }
        public static Daldevel.Drawing.Image GroupShareSmall { get => GetSmallImage("GroupShare"); }

        public static Daldevel.Drawing.Image GroupSiteLarge { get => GetLargeImage("GroupSite"); }
        public static Daldevel.Drawing.Image GroupSiteSmall { get => GetSmallImage("GroupSite"); }

        public static Daldevel.Drawing.Image GroupSoftwareLarge { get => GetLargeImage("GroupSoftware"); }
        public static Daldevel.Drawing.Image GroupSoftwareSmall { get => GetSmallImage("GroupSoftware"); }

        public static Daldevel.Drawing.Image GroupWorkstationLarge { get => GetLargeImage("GroupWorkstation"); }
        public static Daldevel.Drawing.Image GroupWorkstationSmall { get => GetSmallImage("GroupWorkstation"); }

        public static Daldevel.Drawing.Image SessionJumpDesktopLarge { get => GetLargeImage("SessionJumpDesktop"); }
        public static Daldevel.Drawing.Image SessionJumpDesktopSmall { get => GetSmallImage("SessionJumpDesktop"); }

        public static Daldevel.Drawing.Image SessionSyncLarge { get => GetLargeImage("SessionSync"); }
        public static Daldevel.Drawing.Image SessionSyncSmall { get => GetSmallImage("SessionSync"); }

        public static Daldevel.Drawing.Image VPNAppleLarge { get => GetLargeImage("VPNAppleVPN"); }
        public static Daldevel.Drawing.Image VPNAppleSmall { get => GetSmallImage("VPNAppleVPN"); }

        public static Daldevel.Drawing.Image VPNCiscoLarge { get => GetLargeImage("VPNCisco"); }
        public static Daldevel.Drawing.Image VPNCiscoSmall { get => GetSmallImage("VPNCisco"); }

        public static Daldevel.Drawing.Image VPNCustomLarge { get => GetLargeImage("VPNVPN"); }
        public static Daldevel.Drawing.Image VPNCustomSmall { get => GetSmallImage("VPNVPN"); }

        public static Daldevel.Drawing.Image VPNExistingLarge { get => GetLargeImage("VPNExisting"); }
        public static Daldevel.Drawing.Image VPNExistingSmall { get => GetSmallImage("VPNExisting"); }

        public static Daldevel.Drawing.Image VPNGatewayLarge { get => GetLargeImage("VPNGateway"); }
        public static Daldevel.Drawing.Image VPNGatewaySmall { get => GetSmallImage("VPNGateway"); }

        public static Daldevel.Drawing.Image VPNJumpLarge { get => GetLargeImage("VPNJump"); }
        public static Daldevel.Drawing.Image VPNJumpSmall { get => GetSmallImage("VPNJump"); }

        public static Daldevel.Drawing.Image VPNMicrosoftLarge { get => GetLargeImage("VPNMicrosoftVPN"); }
        public static Daldevel.Drawing.Image VPNMicrosoftSmall { get => GetSmallImage("VPNMicrosoftVPN"); }

        public static Daldevel.Drawing.Image VPNProxyTunnelLarge { get => GetLargeImage("VPNProxyTunnel"); }
        public static Daldevel.Drawing.Image VPNProxyTunnelSmall { get => GetSmallImage("VPNProxyTunnel"); }

        public static Daldevel.Drawing.Image VPNSecureCRTLarge { get => GetLargeImage("SecureCRT"); }
        public static Daldevel.Drawing.Image VPNSecureCRTSmall { get => GetSmallImage("SecureCRT"); }

        public static Daldevel.Drawing.Image VPNSonicWallLarge { get => GetLargeImage("VPNSonicWall"); }
        public static Daldevel.Drawing.Image VPNSonicWallSmall { get => GetSmallImage("VPNSonicWall"); }

        public static Daldevel.Drawing.Image VPNSshLarge { get => GetLargeImage("VPNSsh"); }
        public static Daldevel.Drawing.Image VPNSshSmall { get => GetSmallImage("VPNSsh"); }

        public static Daldevel.Drawing.Image VPNTheGreenBowVPNLarge { get => GetLargeImage("VPNTheGreenBow"); }
        public static Daldevel.Drawing.Image VPNTheGreenBowVPNSmall { get => GetSmallImage("VPNTheGreenBow"); }

        public static Daldevel.Drawing.Image VPNTunnelblickLarge { get => GetLargeImage("VPNTunnelblick"); }
        public static Daldevel.Drawing.Image VPNTunnelblickSmall { get => GetSmallImage("VPNTunnelblick"); }

        public static Daldevel.Drawing.Image HighlightFavoritesSmall { get => GetSvgImage("Favorites", ImagePaletteType.BlueDark, SMALL_SIZE); }

        public static Daldevel.Drawing.Image HighlightMRUSmall { get => GetSvgImage("MRU", ImagePaletteType.BlueDark, SMALL_SIZE); }

        public static Daldevel.Drawing.Image HighlightOpenedSmall { get => GetSvgImage("Run", ImagePaletteType.BlueDark, SMALL_SIZE); }

        public static Daldevel.Drawing.Image HighlightPersonalConnectionSmall { get => GetSvgImage("PersonalConnection", ImagePaletteType.BlueDark, SMALL_SIZE); }

        public static Daldevel.Drawing.Image HighlightToolsSmall { get => GetSvgImage("Tools", ImagePaletteType.BlueDark, SMALL_SIZE); }

        public static Daldevel.Drawing.Image HighlightVaultSmall { get => GetSvgImage("Vault", ImagePaletteType.BlueDark, SMALL_SIZE); }

        public static Daldevel.Drawing.Image EnterFullscreenLarge { get => GetLargeImage("Fullscreen"); }
        public static Daldevel.Drawing.Image EnterFullscreenSmall { get => GetSmallImage("Fullscreen"); }

        public static Daldevel.Drawing.Image ErrorLarge { get => GetSvgLargeImage("Error", ImagePaletteType.Red); }

        public static Daldevel.Drawing.Image ErrorSmall { get => GetSvgSmallImage("Error", ImagePaletteType.Red); }

        public static Daldevel.Drawing.Image ExitFullscreenLarge { get => GetLargeImage("ExitFullscreen"); }
        public static Daldevel.Drawing.Image ExitFullscreenSmall { get => GetSmallImage("ExitFullscreen"); }

        public static Daldevel.Drawing.Image ImageLarge { get => GetLargeImage("Image"); }

        public static Daldevel.Drawing.Image MinimizeLarge { get => GetLargeImage("Minimize"); }
        public static Daldevel.Drawing.Image MinimizeSmall { get => GetSmallImage("Minimize"); }

        public static Daldevel.Drawing.Image NoImageBlackLarge { get => GetSvgImage("NoImage", ImagePaletteType.Black, LARGE_SIZE); }

        public static Daldevel.Drawing.Image NoImageBlackSmall { get => GetSvgImage("NoImage", ImagePaletteType.Black, SMALL_SIZE); }

        public static Daldevel.Drawing.Image SymLinkDirectorySmall { get => GetSvgSmallImage("SymLinkDirectory", ImagePaletteType.Folder); }
        public static Daldevel.Drawing.Image SymLinkFileSmall { get => GetSvgSmallImage("SymLinkFile", ImagePaletteType.Document); }

        public static Daldevel.Drawing.Image WarningLarge { get => GetSvgLargeImage("Warning", ImagePaletteType.Orange); }

        public static Daldevel.Drawing.Image WarningSmall { get => GetSvgSmallImage("Warning", ImagePaletteType.Orange); }

        public static Daldevel.Drawing.Image NavAllLarge { get => GetLargeImage("NavRoot"); }
        public static Daldevel.Drawing.Image NavAllSmall { get => GetSmallImage("NavRoot"); }

        public static Daldevel.Drawing.Image NavAttachmentLarge { get => GetLargeImage("NavAttachment"); }
        public static Daldevel.Drawing.Image NavAttachmentSmall { get => GetSmallImage("NavAttachment"); }

        public static Daldevel.Drawing.Image NavCategoryLarge { get => GetLargeImage("NavCategory"); }
        public static Daldevel.Drawing.Image NavCategorySmall { get => GetSmallImage("NavCategory"); }

        public static Daldevel.Drawing.Image NavContactLarge { get => GetLargeImage("NavContact"); }
        public static Daldevel.Drawing.Image NavContactSmall { get => GetSmallImage("NavContact"); }

        public static Daldevel.Drawing.Image NavCredentialsLarge { get => GetLargeImage("NavCredentials"); }
        public static Daldevel.Drawing.Image NavCredentialsSmall { get => GetSmallImage("NavCredentials"); }

        public static Daldevel.Drawing.Image NavDashboardLarge { get => GetLargeImage("NavDashboard"); }
        public static Daldevel.Drawing.Image NavDashboardSmall { get => GetSmallImage("NavDashboard"); }

        public static Daldevel.Drawing.Image NavDataEntryLarge { get => GetLargeImage("NavAccount"); }
        public static Daldevel.Drawing.Image NavDataEntrySmall { get => GetSmallImage("NavAccount"); }

        public static Daldevel.Drawing.Image NavDataSourcesLarge { get => GetLargeImage("NavDataSource"); }
        public static Daldevel.Drawing.Image NavDataSourcesSmall { get => GetSmallImage("NavDataSource"); }

        public static Daldevel.Drawing.Image NavDescriptionLarge { get => GetLargeImage("NavDescription"); }
        public static Daldevel.Drawing.Image NavDescriptionSmall { get => GetSmallImage("NavDescription"); }

        public static Daldevel.Drawing.Image NavDetailsLarge { get => GetLargeImage("NavDetails"); }

        #endregion

    }
}
