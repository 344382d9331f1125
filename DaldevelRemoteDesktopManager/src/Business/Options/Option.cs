/*
 * Holds the application's saved settings as an XML-serializable partial class, mostly plain
 * auto-properties whose DefaultValue attributes let XmlSerializer skip values equal to the
 * default. A few members do more. Setting LinuxTheme also recolors two shared image palettes, and
 * SetDefaultSSHTerminalColor copies the hex color constants into the terminal color properties.
 * Two array properties carry internal lists to and from XML: DataSourcesLegacy fills the data
 * source list and caches a name-sorted snapshot, and ApplicationKnownCertificatesArray mirrors the
 * certificate binding list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// Main RemoteDesktopManager Option serializable class
    /// </summary>
    [Serializable]
    public partial class Option : IOption
    {
        /// <summary>
        /// Colors are "#RRGGBB" hex strings. SetDefaultSSHTerminalColor applies them all together,
        /// with the plain ANSI entries seeding the normal terminal palette and the _BOLD entries
        /// the bright one.
        /// </summary>
        public const string COLOR_ANSI_BLACK = "#000000";
        public const string COLOR_ANSI_BLACK_BOLD = "#555555";
        public const string COLOR_ANSI_BLUE = "#2828FF";
        public const string COLOR_ANSI_BLUE_BOLD = "#ADAAFF";
        public const string COLOR_ANSI_CYAN = "#16AFAD";
        public const string COLOR_ANSI_CYAN_BOLD = "#AFFFFF";
        public const string COLOR_ANSI_GREEN = "#00FF00";
        public const string COLOR_ANSI_GREEN_BOLD = "#4DFF44";
        public const string COLOR_ANSI_MAGENTA = "#AA00AD";
        public const string COLOR_ANSI_MAGENTA_BOLD = "#FC2BFF";
        public const string COLOR_ANSI_RED = "#FF0000";
        public const string COLOR_ANSI_RED_BOLD = "#FC3B44";
        public const string COLOR_ANSI_WHITE = "#ADADAD";
        public const string COLOR_ANSI_WHITE_BOLD = "#FFFFFF";
        public const string COLOR_ANSI_YELLOW = "#ADB006";
        public const string COLOR_ANSI_YELLOW_BOLD = "#FFFFAD";
        public const string COLOR_CURSOR_COLOR = "#FFFFFF";
        public const string COLOR_CURSOR_TEXT = "#000000";
        public const string COLOR_DEFAULT_BACKGROUND = "#000000";
        public const string COLOR_DEFAULT_FOREGROUND = "#FFFFFF";

        private int autoLockTimeOut;
        private bool excludeDataSources;
        private string rdmoUrl;
        /// <summary>
        /// Holds the sorted snapshot built by the DataSourcesLegacy setter; while it is non-null,
        /// the getter returns it instead of copying dataSourceList.
        /// </summary>
        private BaseConnectionDataSource[] dataSourceArray;

        /// <summary>
        /// Linux UI theme
        /// </summary>
        [DefaultValue(LinuxUITheme.Link)]
        public LinuxUITheme LinuxTheme
        {
            get { return this.linuxTheme; }
            // Windows is never stored: it is replaced by ClearLooks, so reading back after setting
            // Windows gives ClearLooks. Every assignment, including one made by XmlSerializer
            // while loading, also rewrites the shared palette colors below.
            set { this.linuxTheme = value == LinuxUITheme.Windows ? LinuxUITheme.ClearLooks : value;
                // The palette colors follow UIService.Theme, not the value just assigned. When
                // that theme is Dark, MagicFeatures gets ImagePaletteManager.DefaultColor and
                // TreeViewHeader gets Color.FromArgb(245, 245, 245); otherwise they get
                // Color.RibbonColor and Color.FromArgb(10, 10, 10).
                ImagePaletteManager.GetDefinition(ImagePaletteType.MagicFeatures).Color =
                    UIService.Theme == Daldevel.RemoteDesktopManager.Theme.Dark ? ImagePaletteManager.DefaultColor : Color.RibbonColor;
                ImagePaletteManager.GetDefinition(ImagePaletteType.TreeViewHeader).Color =
                    UIService.Theme == Daldevel.RemoteDesktopManager.Theme.Dark ? Color.FromArgb(245, 245, 245) : Color.FromArgb(10, 10, 10);
            }
        }

        /// <summary>
        /// Notification Urgency value
        /// </summary>
        [DefaultValue(0)]
        public NotificationUrgency NotificationUrgency
        {
            get;
            set;
        }

        /// <summary>
        /// Default custom terminal emulator
        /// </summary>
        [DefaultValue(null)]
        public string DefaultTerminalEmulator
        {
            get;
            set;
        }

        /// <summary>
        /// DefaultValue only tells XmlSerializer when it may leave an element out; it never assigns
        /// the property, so a null options object is simply omitted from the saved XML.
        /// </summary>
        [DefaultValue(null)]
        public RDPClientOptions DefaultRDPClientOptions
        {
            get;
            set;
        }

        /// <summary>
        /// Copy Terminal Mode, how the characters are encoded
        /// </summary>
        [DefaultValue(TerminalCopyMode.TextPlain)]
        public TerminalCopyMode TerminalCopyMode
        {
            get;
            set;
        }

        /// <summary>
        /// Set to <c>true</c> to automatically convert an Hostname into IP Address when requesting a password from PMPro.
        /// </summary>
        [DefaultValue(true)]
        public bool ResolvePMProURLIntoIPAddress
        {
            // DefaultValue(true) does not initialize this auto-property: it starts false unless
            // assigned, and XmlSerializer writes it only when its value is not true.
            get;
            set;
        }

        [DefaultValue(false)]
        public bool RDPDisableExternalSessionPasswordAutoFill
        {
            get;
            set;
        }

        [DefaultValue(false)]
        public bool RDPEnableExternalSessionCertificateValidation
        {
            get;
            set;
        }

        /// <summary>
        /// SSH Key credentials file path
        /// </summary>
        [DefaultValue("")]
        public string SSHKeyPath
        {
            get;
            set;
        }

        /// <summary>
        /// Tree View navigation is done with Windows keystroke.
        /// </summary>
        [DefaultValue(false)]
        public bool WindowsStyleTreeNavigation
        {
            get;
            set;
        }

        /// <summary>
        /// Ignore system proxy settings and use the direct connection instead.
        /// </summary>
        [DefaultValue(false)]
        public bool IgnoreSystemProxy
        {
            get;
            set;
        }

        /// <summary>
        /// The last known state of the Main Window
        /// </summary>
        [DefaultValue(LinuxFormWindowState.Normal)]
        public LinuxFormWindowState MainWindowState
        {
            get;
            set;
        }

        /// <summary>
        /// Enable the use of hardware acceleration in WebView instances
        /// </summary>
        [DefaultValue(false)]
        public bool WebViewHardwareAcceleration
        {
            get;
            set;
        }

        /// <summary>
        /// Set the default SSH Terminal Color Theme
        /// </summary>
        public void SetDefaultSSHTerminalColor()
        {
            // Overwrites any custom terminal colors across all 20 color properties. The default
            // background/foreground and cursor pair are set first, then eight normal ANSI colors
            // from the plain constants and eight bright ones from the _BOLD constants.
            SSHTerminalColorDefaultBackground = COLOR_DEFAULT_BACKGROUND;
            SSHTerminalColorDefaultForeground = COLOR_DEFAULT_FOREGROUND;
            SSHTerminalColorCursorBackground = COLOR_CURSOR_COLOR;
            SSHTerminalColorCursorForeground = COLOR_CURSOR_TEXT;
            SSHTerminalColorNormalBlack = COLOR_ANSI_BLACK;
            SSHTerminalColorNormalRed = COLOR_ANSI_RED;
            SSHTerminalColorNormalGreen = COLOR_ANSI_GREEN;
            SSHTerminalColorNormalYellow = COLOR_ANSI_YELLOW;
            SSHTerminalColorNormalBlue = COLOR_ANSI_BLUE;
            SSHTerminalColorNormalMagenta = COLOR_ANSI_MAGENTA;
            SSHTerminalColorNormalCyan = COLOR_ANSI_CYAN;
            SSHTerminalColorNormalWhite = COLOR_ANSI_WHITE;
            SSHTerminalColorBrightBlack =   COLOR_ANSI_BLACK_BOLD;
            SSHTerminalColorBrightRed = COLOR_ANSI_RED_BOLD;
            SSHTerminalColorBrightGreen = COLOR_ANSI_GREEN_BOLD;
            SSHTerminalColorBrightYellow = COLOR_ANSI_YELLOW_BOLD;
            SSHTerminalColorBrightBlue = COLOR_ANSI_BLUE_BOLD;
            SSHTerminalColorBrightMagenta = COLOR_ANSI_MAGENTA_BOLD;
            SSHTerminalColorBrightCyan = COLOR_ANSI_CYAN_BOLD;
            SSHTerminalColorBrightWhite = COLOR_ANSI_WHITE_BOLD;
        }

        [DefaultValue(false)]
        public bool DisableMenuBarAccelKey { get; set; }
        [DefaultValue(false)]
        public bool EditionMigrationDisabled { get; set; }
        [DefaultValue(false)]
        public bool EnableSessionLogging { get; set; }
        [DefaultValue(false)]
        public bool EnableSessionRecording { get; set; }

        /// <summary>
        /// XmlSerializer needs each concrete subclass listed here to write and read items of this
        /// base-typed array; each item element is named after its type, inside a DataSources
        /// element. A subclass left off this list cannot be serialized through this property.
        /// </summary>
        [XmlArrayItem(typeof(DaldevelOnlineDriveConnectionDataSource))]
        [XmlArrayItem(typeof(DropBoxConnectionDataSource))]
        [XmlArrayItem(typeof(FtpConnectionDataSource))]
        [XmlArrayItem(typeof(GoogleDriveConnectionDataSource))]
        [XmlArrayItem(typeof(MariaDBConnectionDataSource))]
        [XmlArrayItem(typeof(MySQLConnectionDataSource))]
        [XmlArrayItem(typeof(RDMOConnectionDataSource))]
        [XmlArrayItem(typeof(RDMSConnectionDataSource))]
        [XmlArrayItem(typeof(S3ConnectionDataSource))]
        [XmlArrayItem(typeof(SFTPConnectionDataSource))]
        [XmlArrayItem(typeof(SQLServerConnectionDataSource))]
        [XmlArrayItem(typeof(SQLiteConnectionDataSource))]
        [XmlArrayItem(typeof(WebConnectionDataSource))]
        [XmlArrayItem(typeof(WebDavConnectionDataSource))]
        [XmlArrayItem(typeof(XmlConnectionDataSource))]
        [XmlArray("DataSources")]
        public BaseConnectionDataSource[] DataSourcesLegacy
            {
            get
                {
                // Once the setter has run, this cached snapshot is returned, so later changes to
                // dataSourceList are not seen here while the field stays non-null.
                if(dataSourceArray != null)
                    {
                    return dataSourceArray;
                    }

                // Without a snapshot, a new array copy of the current list is returned.
                return dataSourceList.ToArray();
                }
            set
                {
                // Clearing first makes each assignment replace the list rather than add to it. The
                // value must be non-null, because the foreach below throws on null, unlike
                // ApplicationKnownCertificatesArray.
                DataSourceListClear();

                foreach(BaseConnectionDataSource t in value)
                    {
                    dataSourceList.Add(t);
                    }
                // Ordinal comparison uses character codes, so "Zeta" sorts before "alpha" ('Z' is
                // 0x5A, 'a' is 0x61), and a null Name sorts first.
                dataSourceList.Sort((aDataSourceA, aDataSourceB) => string.CompareOrdinal(aDataSourceA.Name, aDataSourceB.Name));
                // Caches the sorted order so the getter returns it on the next save.
                dataSourceArray = dataSourceList.ToArray();
                }
            }
        /// <summary>
        /// The binding list itself is not serialized; its contents are saved and loaded through
        /// ApplicationKnownCertificatesArray.
        /// </summary>
        [XmlIgnore]
        public SortableBindingList<string> ApplicationKnownCertificates
        {
            get { return this.applicationKnownCertificates; }
        }
        public string[] ApplicationKnownCertificatesArray
            {
            get 
                { 
                // Returns a copy, so changing the returned array does not change the list.
                return this.applicationKnownCertificates.ToArray();
                }
            set
                {
                // Each assignment replaces all entries, and a null array leaves the list empty
                // rather than throwing.
                this.applicationKnownCertificates.Clear();

                if (value == null)
                    {
                    return;
                    }

                foreach (string t in value)
                    {
                        // Entries are added in the given order, duplicates included.
                        this.applicationKnownCertificates.Add(t);
                    }
                }
            }
        }
}
