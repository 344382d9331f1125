using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business.Options;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Holds the program's options and keeps them as XML files in the user's configuration folder:
    /// the options, and beside them the encryption, extension and sensitive parts.
    /// </summary>
    public static class OptionManager
    {
        public const string OptionFileName = "RemoteDesktopManager.xml";
        public const string OptionEncryptionFileName = "RemoteDesktopManager.Encryption.xml";
        public const string OptionExtensionFileName = "RemoteDesktopManager.Extension.xml";
        public const string OptionSensitiveFileName = "RemoteDesktopManager.Sensitive.xml";
        public const string BackupExtension = ".bak";

        private static readonly object fileLock = new object();
        private static string configurationFolder;

        /// <summary>
        /// Where the option files are kept: $XDG_CONFIG_HOME (or the application data folder)
        /// /Daldevel/RemoteDesktopManager. It can be set to use another folder.
        /// </summary>
        public static string ConfigurationFolder
        {
            get
            {
                if (configurationFolder == null)
                {
                    string root = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
                    if (string.IsNullOrEmpty(root))
                    {
                        root = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    }

                    configurationFolder = Path.Combine(root, "Daldevel", "RemoteDesktopManager");
                }

                return configurationFolder;
            }
            set => configurationFolder = value;
        }

        public static string OptionFilePath => Path.Combine(ConfigurationFolder, OptionFileName);

        public static Option Options { get; set; } = new Option();

        /// <summary>
        /// Set once LoadOptions has run; until then SaveOptions writes only when forced, so the
        /// defaults never overwrite a file that was not read.
        /// </summary>
        public static bool OptionsLoaded { get; set; }

        public static OptionEncryption OptionEncryption { get; set; } = new OptionEncryption();

        public static OptionExtension OptionExtension { get; set; } = new OptionExtension();

        public static OptionSensitive OptionSensitive { get; set; } = new OptionSensitive();

        /// <summary>
        /// Reads the options and their encryption and extension parts; a missing file gives the
        /// defaults. An unreadable options file is kept as a backup and the defaults are used.
        /// </summary>
        public static void LoadOptions()
        {
            Option options;
            try
            {
                options = Load<Option>(OptionFileName);
            }
            catch (InvalidOperationException ex)
            {
                LogManager.LogSilentError(ex);
                BackupCurrentOptionFileName();
                options = null;
            }

            Options = options ?? new Option();
            OptionEncryption = Load<OptionEncryption>(OptionEncryptionFileName) ?? new OptionEncryption();
            OptionExtension = Load<OptionExtension>(OptionExtensionFileName) ?? new OptionExtension();
            OptionsLoaded = true;
        }

        /// <summary>
        /// Replaces the options in memory with the defaults; nothing is written.
        /// </summary>
        public static void LoadDefaultOption()
        {
            Options = new Option();
        }

        public static void LoadSensitiveOptions()
        {
            OptionSensitive = Load<OptionSensitive>(OptionSensitiveFileName) ?? new OptionSensitive();
        }

        /// <summary>
        /// Moves the data sources still kept in the options (older files) into the sensitive
        /// options, skipping any whose ID is already there, and saves both.
        /// </summary>
        public static void MigrateOptionsToSensitive()
        {
            BaseConnectionDataSource[] legacy = Options.DataSourcesLegacy;
            if (legacy == null || legacy.Length == 0)
            {
                return;
            }

            BaseConnectionDataSource[] current = OptionSensitive.DataSources ?? new BaseConnectionDataSource[0];
            OptionSensitive.DataSources = current
                .Concat(legacy.Where(l => current.All(c => c.ID != l.ID)))
                .ToArray();
            Options.DataSourceListClear();

            SaveOptionsSensitive();
        }

        /// <summary>
        /// Writes the options unless they were never loaded and the save is not forced.
        /// </summary>
        public static void SaveOptions(bool forceSave = false)
        {
            if (!OptionsLoaded && !forceSave)
            {
                return;
            }

            Save(OptionFileName, Options);
        }

        public static void SaveOptionsEncryption()
        {
            Save(OptionEncryptionFileName, OptionEncryption);
        }

        public static void SaveOptionExtension()
        {
            Save(OptionExtensionFileName, OptionExtension);
        }

        /// <summary>
        /// Writes the sensitive options, and the options too, since the trusted certificates
        /// callers add before this call are kept there.
        /// </summary>
        public static void SaveOptionsSensitive()
        {
            Save(OptionSensitiveFileName, OptionSensitive);
            SaveOptions();
        }

        /// <summary>
        /// Copies the current options file to the same name with ".bak" added.
        /// </summary>
        public static void BackupCurrentOptionFileName()
        {
            lock (fileLock)
            {
                if (File.Exists(OptionFilePath))
                {
                    File.Copy(OptionFilePath, OptionFilePath + BackupExtension, true);
                }
            }
        }

        /// <summary>
        /// Forgets the licence token kept on this machine; the next check must get a new one.
        /// </summary>
        public static void ClearLocalLicenseToken()
        {
            OptionExtension.LocalLicenseToken = null;
            SaveOptionExtension();
        }

        /// <summary>
        /// Marks the data source with this ID as the default one and every other as not default.
        /// </summary>
        public static void SetDataSourceToDefault(Guid datasourceID)
        {
            foreach (BaseConnectionDataSource dataSource in OptionSensitive.DataSources ?? new BaseConnectionDataSource[0])
            {
                dataSource.IsDefault = dataSource.ID == datasourceID;
            }

            SaveOptionsSensitive();
        }

        private static T Load<T>(string fileName) where T : class
        {
            string path = Path.Combine(ConfigurationFolder, fileName);
            lock (fileLock)
            {
                if (!File.Exists(path))
                {
                    return null;
                }

                using (var stream = File.OpenRead(path))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
        }

        /// <summary>
        /// Writes to a temporary file first, so a failed write leaves the old file whole.
        /// </summary>
        private static void Save<T>(string fileName, T value)
        {
            string path = Path.Combine(ConfigurationFolder, fileName);
            lock (fileLock)
            {
                Directory.CreateDirectory(ConfigurationFolder);
                string temp = path + ".tmp";
                using (var writer = XmlWriter.Create(temp, new XmlWriterSettings { Indent = true }))
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, value);
                }

                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                File.Move(temp, path);
            }
        }
    }
}
