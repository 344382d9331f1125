using System.IO;
using System.Linq;
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business.Options;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The options: defaults, the XML files in the configuration folder, the theme palettes and the
    /// terminal palette. Each test uses a temporary configuration folder.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OptionsTests-" + Guid.NewGuid().ToString("N"));
        private readonly string previousFolder = OptionManager.ConfigurationFolder;
        private readonly IOptionService service = new OptionService();

        public OptionsTests()
        {
            OptionManager.ConfigurationFolder = folder;
        }

        public void Dispose()
        {
            OptionManager.ConfigurationFolder = previousFolder;
            OptionManager.LoadOptions();
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void MissingFileGivesTheDefaults()
        {
            OptionManager.Options.CurrentLanguage = "fr-FR";
            service.LoadOptions();

            Assert.True(service.OptionsLoaded);
            var options = (Option)service.Options;
            Assert.Equal("en-US", options.CurrentLanguage);
            Assert.Equal(1024, options.PortGeneratorFromValue);
            Assert.Equal(19443, options.HttpBrowserLinkerRDMPort);
            Assert.Equal(5, options.AutoLockTimeOut);
            Assert.Equal("https://cloud.vendor.example", options.RDMOUrl);
            Assert.Equal(LinuxUITheme.Link, options.LinuxTheme);
            Assert.True(options.ResolvePMProURLIntoIPAddress);
            Assert.Equal(string.Empty, options.SSHKeyPath);
            Assert.Equal(Option.COLOR_ANSI_BLACK_BOLD, options.SSHTerminalColorBrightBlack);
            Assert.Equal(FreeRDPCodecLevel.VerySlowNetwork, service.FreeRDPCodecLevel);
            Assert.Equal(10, service.MRUPasswordPatternMaxItem);
            Assert.False(service.IsDebugLevel(DebugLevel.Error));
            Assert.Empty(options.DataSourcesLegacy);
            Assert.False(File.Exists(OptionManager.OptionFilePath));
        }

        [Fact]
        public void SavedOptionsLoadBackWithTheirLists()
        {
            service.LoadOptions();
            var options = OptionManager.Options;
            options.CurrentLanguage = "de-DE";
            options.LinuxTheme = LinuxUITheme.ClearLooks;
            options.ResolvePMProURLIntoIPAddress = false;
            options.NotificationUrgency = NotificationUrgency.Normal;
            options.DefaultConnectionTabVisibility = DefaultBoolean.No;
            options.DebugLevel = DebugLevel.Info;
            var alpha = new SQLiteConnectionDataSource { Name = "alpha" };
            var zeta = new XmlConnectionDataSource { Name = "Zeta" };
            options.DataSourcesLegacy = new BaseConnectionDataSource[] { alpha, zeta };
            options.ApplicationKnownCertificates.Add("AB12");
            options.ApplicationKnownCertificates.Add("CD34");
            options.AddOnGlobalSettings = new[] { new OptionGlobalAddOnSettings(), new OptionGlobalAddOnSettings() };
            service.ConnectionStatusReportSelectedStatusIDs = new[] { "s1", "s2" };
            options.ExecutableOverrides.Add(new CustomInstallationPath { Name = "ssh", Path = "/opt/ssh" });
            service.OptionExtension.InstallationID = "install-1";
            service.OptionEncryption.LocalKeyStored = new byte[] { 1, 2, 3 };
            service.SaveOptions();
            service.SaveOptionExtension();
            service.SaveOptionsEncryption();

            service.LoadDefaultOption();
            OptionManager.OptionExtension = new OptionExtension();
            OptionManager.OptionEncryption = new OptionEncryption();
            service.LoadOptions();

            options = OptionManager.Options;
            Assert.Equal("de-DE", options.CurrentLanguage);
            Assert.Equal(LinuxUITheme.ClearLooks, options.LinuxTheme);
            Assert.False(options.ResolvePMProURLIntoIPAddress);
            Assert.Equal(NotificationUrgency.Normal, options.NotificationUrgency);
            Assert.Equal(DefaultBoolean.No, options.DefaultConnectionTabVisibility);
            Assert.True(service.IsDebugLevel(DebugLevel.Error));
            Assert.False(service.IsDebugLevel(DebugLevel.Verbose));
            // Ordinal order: upper case before lower case.
            Assert.Equal(new[] { "Zeta", "alpha" }, options.DataSourcesLegacy.Select(d => d.Name));
            Assert.IsType<XmlConnectionDataSource>(options.DataSourcesLegacy[0]);
            Assert.Equal(new[] { zeta.ID, alpha.ID }, options.DataSourcesLegacy.Select(d => d.ID));
            Assert.Equal(new[] { "AB12", "CD34" }, options.ApplicationKnownCertificatesArray);
            Assert.Equal(2, options.AddOnGlobalSettings.Length);
            Assert.Equal(new[] { "s1", "s2" }, service.ConnectionStatusReportSelectedStatusIDs);
            Assert.Equal("/opt/ssh", Assert.Single(options.ExecutableOverrides).Path);
            Assert.Equal("install-1", service.OptionExtension.InstallationID);
            Assert.Equal(new byte[] { 1, 2, 3 }, service.OptionEncryption.LocalKeyStored);
        }

        [Fact]
        public void UnloadedOptionsAreSavedOnlyWhenForced()
        {
            OptionManager.OptionsLoaded = false;
            service.SaveOptions();
            Assert.False(File.Exists(OptionManager.OptionFilePath));

            service.SaveOptions(true);
            Assert.True(File.Exists(OptionManager.OptionFilePath));
        }

        [Fact]
        public void LegacyDataSourcesMoveToSensitiveOptionsAndOneBecomesDefault()
        {
            service.LoadOptions();
            var kept = new SQLServerConnectionDataSource { Name = "server" };
            var moved = new FtpConnectionDataSource { Name = "ftp" };
            OptionManager.OptionSensitive.DataSources = new BaseConnectionDataSource[] { kept };
            OptionManager.Options.DataSourcesLegacy = new BaseConnectionDataSource[] { moved, kept };

            OptionManager.MigrateOptionsToSensitive();
            service.SetDataSourceToDefault(moved.ID);

            OptionManager.OptionSensitive = new OptionSensitive();
            service.LoadOptions();
            OptionManager.LoadSensitiveOptions();
            Assert.Empty(OptionManager.Options.DataSourcesLegacy);
            var sources = service.OptionSensitive.DataSources;
            Assert.Equal(new[] { kept.ID, moved.ID }, sources.Select(d => d.ID));
            Assert.Equal(new[] { false, true }, sources.Select(d => d.IsDefault));
            Assert.IsType<FtpConnectionDataSource>(sources[1]);
        }

        [Fact]
        public void ThemeSetterMapsWindowsAndRecoloursThePalettes()
        {
            var ui = Gui.UIService;
            Daldevel.RemoteDesktopManager.ServiceContainer.Register<Daldevel.RemoteDesktopManager.Kernel.IUIService>(ui);
            var options = new Option();
            Gui.Run(() =>
            {
                var settings = Gtk.Settings.Default;
                var previous = settings.ApplicationPreferDarkTheme;
                try
                {
                    settings.ApplicationPreferDarkTheme = true;
                    Assert.Equal(Theme.Dark, ui.Theme);
                    options.LinuxTheme = LinuxUITheme.Windows;
                    Assert.Equal(LinuxUITheme.ClearLooks, options.LinuxTheme);
                    AssertColor(ImagePaletteManager.DefaultColor, ImagePaletteType.MagicFeatures);
                    AssertColor(Color.FromArgb(245, 245, 245), ImagePaletteType.TreeViewHeader);

                    settings.ApplicationPreferDarkTheme = false;
                    if (ui.Theme == Theme.Light)
                    {
                        options.LinuxTheme = LinuxUITheme.Link;
                        Assert.Equal(LinuxUITheme.Link, options.LinuxTheme);
                        AssertColor(Color.RibbonColor, ImagePaletteType.MagicFeatures);
                        AssertColor(Color.FromArgb(10, 10, 10), ImagePaletteType.TreeViewHeader);
                    }
                }
                finally
                {
                    settings.ApplicationPreferDarkTheme = previous;
                }
            });
        }

        [Fact]
        public void DefaultTerminalColoursOverwriteTheUsersColours()
        {
            var options = new Option
            {
                SSHTerminalColorNormalRed = "#123456",
                SSHTerminalColorBrightWhite = "#654321",
                SSHTerminalColorCursorForeground = "#ABCDEF",
            };

            options.SetDefaultSSHTerminalColor();

            Assert.Equal("#FF0000", options.SSHTerminalColorNormalRed);
            Assert.Equal("#FFFFFF", options.SSHTerminalColorBrightWhite);
            Assert.Equal("#000000", options.SSHTerminalColorCursorForeground);
            Assert.Equal("#555555", options.SSHTerminalColorBrightBlack);
        }

        private static void AssertColor(Color expected, ImagePaletteType palette)
        {
            var actual = ImagePaletteManager.GetDefinition(palette).Color;
            Assert.Equal(((System.Drawing.Color)expected).ToArgb(), ((System.Drawing.Color)actual).ToArgb());
        }
    }
}
