namespace Daldevel.RemoteDesktopManager.Properties
{
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get { return Resources.resourceMan ?? (Resources.resourceMan = new global::System.Resources.ResourceManager("Daldevel.RemoteDesktopManager.Properties.Resources", typeof(Resources).Assembly)); }
        }

        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture { get { return Resources.resourceCulture; } set { Resources.resourceCulture = value; } }

        public static Daldevel.Drawing.Image AddOnMissingLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("AddOnMissingLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image AddOnMissingSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("AddOnMissingSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image DataEntrySmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("DataEntrySmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image GroupLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("GroupLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image GroupSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("GroupSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image DropBoxLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("DropBoxLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image AdsenseLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("AdsenseLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image AmazonLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("AmazonLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image AolLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("AolLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image AppleLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("AppleLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image BankofAmericaLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("BankofAmericaLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image BarclaysLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("BarclaysLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image BloggerLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("BloggerLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ChaseLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ChaseLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image CIBCLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("CIBCLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image CitigroupLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("CitigroupLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image CraigslistLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("CraigslistLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image DailyMotionLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("DailyMotionLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image DellLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("DellLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image DiggLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("DiggLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image EbayLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("EbayLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image EvernoteLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("EvernoteLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image FacebookLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("FacebookLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image FlickrLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("FlickrLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image GMailLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("GMailLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image GoDaddyLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("GoDaddyLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image GoldmanSachsLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("GoldmanSachsLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image GoogleAppsLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("GoogleAppsLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image HSBCLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("HSBCLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ICloudLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ICloudLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ImdbLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ImdbLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image INGLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("INGLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ItuneLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ItuneLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image LastFmLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("LastFmLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image LinkedInLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("LinkedInLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image LiveLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("LiveLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image LiveMailLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("LiveMailLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image MetlifeLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("MetlifeLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image MorganStanleyLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("MorganStanleyLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image MySpaceLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("MySpaceLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image NetflixLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("NetflixLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image Office365Large
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("Office365Large", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image PandoraLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("PandoraLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image PaypalLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("PaypalLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image PicasaLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("PicasaLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image RedditLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("RedditLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image RegnowLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("RegnowLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image RoyalBankLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("RoyalBankLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SalesforceLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SalesforceLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ShareitLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ShareitLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SkypeLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SkypeLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SteamLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SteamLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image StumbleUponLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("StumbleUponLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image TDBankLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("TDBankLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image TumblrLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("TumblrLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image TwitterLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("TwitterLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image VimeoLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("VimeoLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image WellsFargoLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("WellsFargoLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image YahooLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("YahooLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ApplicationLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ApplicationLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ApplicationVaultSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ApplicationVaultSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ApplicationVaultLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ApplicationVaultLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image DetailsLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("DetailsLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image StatusSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("StatusSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image VPNTheGreenBowVPNLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("VPNTheGreenBowVPNLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image VPNTheGreenBowVPNSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("VPNTheGreenBowVPNSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image NavAllSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("NavAllSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image NavGroupSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("NavGroupSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SkypeSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SkypeSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image GroupFolderSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("GroupFolderSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image NavReportSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("NavReportSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image TransparentSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("TransparentSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image StatusSuccessSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("StatusSuccessSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image StatusFailSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("StatusFailSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image PleasantPasswordServerCredentialGroupSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("PleasantPasswordServerCredentialGroupSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image PleasantPasswordServerCredentialSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("PleasantPasswordServerCredentialSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image PMProResourceSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("PMProResourceSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image PMProAccountSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("PMProAccountSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SettingsAdvancedLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SettingsAdvancedLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SettingsExtensionManagerLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SettingsExtensionManagerLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SettingsGeneralLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SettingsGeneralLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SettingsSecurityLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SettingsSecurityLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SettingsSessionTypeLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SettingsSessionTypeLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SettingsToolsLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SettingsToolsLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SettingsUserInterfaceLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SettingsUserInterfaceLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image BatchActionCustomAppleScriptSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("BatchActionCustomAppleScriptSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image BatchActionCustomAppleScriptLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("BatchActionCustomAppleScriptLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ScreenConnectUserHeadsetLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ScreenConnectUserHeadsetLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ScreenConnectUserInformationLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ScreenConnectUserInformationLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ScreenConnectUsersLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ScreenConnectUsersLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ScreenConnectApplicationLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ScreenConnectApplicationLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SecureCRTLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SecureCRTLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SecureCRTSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SecureCRTSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image CiscoAnyConnectVPNLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("CiscoAnyConnectVPNLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image CiscoAnyConnectVPNSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("CiscoAnyConnectVPNSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image AliasOverlaySmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("AliasOverlaySmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image BorderedFavoriteBothOverlaySmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("BorderedFavoriteBothOverlaySmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image BorderedFavoriteLocalOverlaySmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("BorderedFavoriteLocalOverlaySmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image BorderedFavoriteOverlaySmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("BorderedFavoriteOverlaySmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image SampleCloudBlueLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("SampleCloudBlueLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image OpenVPNLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("OpenVPNLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image OpenVPNSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("OpenVPNSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image LogMeInLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("LogMeInLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image MSDNLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("MSDNLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image NoMachineLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("NoMachineLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image NoMachineSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("NoMachineSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image StatusRDMOBackupNotStarSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("StatusRDMOBackupNotStarSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image YosemiteTabCloseFront
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("YosemiteTabCloseFront", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image YosemiteTabCloseFrontPressed
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("YosemiteTabCloseFrontPressed", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image YosemiteTabCloseFrontRollover
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("YosemiteTabCloseFrontRollover", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image RDP15BitsColors
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("RDP15BitsColors", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image RDP16BitsColors
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("RDP16BitsColors", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image RDP24BitsColors
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("RDP24BitsColors", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image RDP256Colors
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("RDP256Colors", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image RDP32BitsColors
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("RDP32BitsColors", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ApplicationGoogleChromeSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ApplicationGoogleChromeSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ApplicationGoogleChromeLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ApplicationGoogleChromeLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ApplicationFirefoxSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ApplicationFirefoxSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ApplicationFirefoxLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ApplicationFirefoxLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ApplicationSafariSmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ApplicationSafariSmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image ApplicationSafariLarge
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("ApplicationSafariLarge", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image JumpOverlaySmall
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("JumpOverlaySmall", resourceCulture)); }
        }

        public static Daldevel.Drawing.Image Blank
        {
            get { return (Gdk.Pixbuf)(ResourceManager.GetObject("Blank", resourceCulture)); }
        }
    }
}
