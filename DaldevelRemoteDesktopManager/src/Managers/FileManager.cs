using System.Reflection;
using System.Security.Cryptography;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The program's files and folders.
    /// </summary>
    public static partial class FileManager
    {
        /// <summary>
        /// The running program's file.
        /// </summary>
        public static string ExecutablePath => Assembly.GetEntryAssembly()?.Location ?? string.Empty;

        /// <summary>
        /// The program's own temporary folder, made on first use.
        /// </summary>
        public static string TempDirectory
        {
            get
            {
                var folder = Path.Combine(Path.GetTempPath(), "DaldevelRemoteDesktopManager-" + Environment.UserName);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// The user's configuration folder of the program ($XDG_CONFIG_HOME/Daldevel/RemoteDesktopManager),
        /// where the options and logs are.
        /// </summary>
        public static string ApplicationHomeDirectory => OptionManager.ConfigurationFolder;

        /// <summary>
        /// The folder of the running program's file.
        /// </summary>
        public static string ApplicationDirectory => Path.GetDirectoryName(ExecutablePath) ?? string.Empty;

        /// <summary>
        /// The user's data folder of the program ($XDG_DATA_HOME, else ~/.local/share, /Daldevel/RemoteDesktopManager);
        /// made when missing.
        /// </summary>
        public static string LocalApplicationDirectory
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share");
                }

                string folder = Path.Combine(root, "Daldevel", "RemoteDesktopManager");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string ConnectionLogFileName => Path.Combine(ApplicationHomeDirectory, "Connections.log");

        public static string CurrentDataSourceDirectory => GetDataSourceDirectory(ConnectionManager.DataSource);

        public static string CurrentFavoriteFolderListFileName => Path.Combine(CurrentDataSourceDirectory ?? ApplicationHomeDirectory, "Favorites.xml");

        public static string CurrentMruFileName => Path.Combine(CurrentDataSourceDirectory ?? ApplicationHomeDirectory, "Mru.xml");

        public static string CurrentOptionFileName => OptionManager.OptionFilePath;

        public static string DbLogFileName => Path.Combine(ApplicationHomeDirectory, "Database.log");

        public static string DefaultConfigurationFileName => Path.Combine(ApplicationDirectory, "RemoteDesktopManager.default.cfg");

        public static string DataSourceDefaultDirectory => Path.Combine(LocalApplicationDirectory, "DataSources");

        public static string ForbiddenPasswordFileName => Path.Combine(ApplicationHomeDirectory, "ForbiddenPasswords.txt");

        public static string HtmlAssetPath => Path.Combine(ApplicationDirectory, "HtmlAssets");

        public static string LogDebugFileName => Path.Combine(ApplicationHomeDirectory, "RemoteDesktopManager.debug.log");

        public static string LogFileName => LogManager.LogFileName;

        public static string OfflineDataDirectory => Path.Combine(LocalApplicationDirectory, "Offline");

        public static IEnumerable<string> RecordingDataDirectories => new[] { Path.Combine(LocalApplicationDirectory, "Recordings") };

        public static string RepositoriesFileName => Path.Combine(ApplicationHomeDirectory, "Repositories.xml");

        public static string ResourcesDirectory => Path.Combine(ApplicationDirectory, "Resources");

        /// <summary>
        /// The data source's own folder under the user's configuration folder (by its ID); null for none.
        /// </summary>
        public static string GetDataSourceDirectory(BaseConnectionDataSource dataSource)
        {
            return dataSource == null ? null : Path.Combine(ApplicationHomeDirectory, "DataSources", dataSource.IDString);
        }

        public static string GetLocalAppDataDataSourceDirectory(BaseConnectionDataSource dataSource)
        {
            return dataSource == null ? null : Path.Combine(DataSourceDefaultDirectory, dataSource.IDString);
        }

        public static string GetOfflineDataDirectory(BaseConnectionDataSource dataSource)
        {
            return dataSource == null ? OfflineDataDirectory : Path.Combine(OfflineDataDirectory, dataSource.IDString);
        }

        /// <summary>
        /// The engine's offline cache file: data source ID, ".meta" for metadata, then the extension (".db" by default).
        /// </summary>
        public static string GetOfflineFileName(ConnectionEngine engine, string extension, bool isMeta)
        {
            string name = (engine?.DataSource?.IDString ?? "default") + (isMeta ? ".meta" : string.Empty) + (extension ?? ".db");
            return Path.Combine(GetOfflineDataDirectory(engine?.DataSource), name);
        }

        public static string[] GetOfflineDataFileNames()
        {
            return Directory.Exists(OfflineDataDirectory) ? Directory.GetFiles(OfflineDataDirectory, "*", SearchOption.AllDirectories) : new string[0];
        }

        public static string GetDirectoryName(string path) => Path.GetDirectoryName(path);

        public static string GetFileName(string path) => Path.GetFileName(path);

        public static string GetFullPath(string fileName) => Path.GetFullPath(fileName);

        /// <summary>
        /// MD5 of the file's bytes as lowercase hex.
        /// </summary>
        public static string GetFileMD5Hash(string filename)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(filename))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        public static decimal GetFileSizeInMB(decimal bytes) => Math.Round(bytes / (1024m * 1024m), 2);

        /// <summary>
        /// The file name of an image in the resources' Images folder.
        /// </summary>
        public static string GetImageNameFromDefaultDirectory(string filename)
        {
            return Path.Combine(ResourcesDirectory, "Images", Path.GetFileName(filename));
        }

        /// <summary>
        /// Cuts the file name (not its extension) so that the whole is at most size characters.
        /// </summary>
        public static string ReduceFileNameToSizeX(string fileName, int size)
        {
            if (fileName == null || fileName.Length <= size)
            {
                return fileName;
            }

            string extension = Path.GetExtension(fileName);
            return Path.GetFileNameWithoutExtension(fileName).Substring(0, Math.Max(0, size - extension.Length)) + extension;
        }

        public static bool IsRDMFile(string name) => HasExtension(name, ".rdm");

        public static bool IsRDPConfigurationFile(string name) => HasExtension(name, ".rdp");

        public static bool IsRDXFile(string fileName) => HasExtension(fileName, ".rdx");

        public static bool IsVNCConfigurationFile(string fileName) => HasExtension(fileName, ".vnc");

        public static string ReplaceInvalidChars(string fileName)
        {
            return fileName == null ? null : string.Concat(fileName.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
        }

        public static string ReplaceInvalidPathChars(string path)
        {
            return path == null ? null : string.Concat(path.Select(c => Path.GetInvalidPathChars().Contains(c) ? '_' : c));
        }

        /// <summary>
        /// Writes the text, making the file's folder first.
        /// </summary>
        public static void WriteAllText(string fileName, string text)
        {
            string folder = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }

            File.WriteAllText(fileName, text);
        }

        /// <summary>
        /// The MIME type from the file's extension (application/octet-stream when unknown).
        /// </summary>
        public static string GetMIMEType(string fileName)
        {
            return MimeTypes.TryGetValue(Path.GetExtension(fileName ?? string.Empty), out var type) ? type : "application/octet-stream";
        }

        private static readonly Dictionary<string, string> MimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            [".txt"] = "text/plain", [".htm"] = "text/html", [".html"] = "text/html", [".xml"] = "text/xml",
            [".json"] = "application/json", [".pdf"] = "application/pdf", [".zip"] = "application/zip",
            [".png"] = "image/png", [".jpg"] = "image/jpeg", [".jpeg"] = "image/jpeg", [".gif"] = "image/gif",
            [".svg"] = "image/svg+xml", [".rdp"] = "application/x-rdp",
        };

        private static bool HasExtension(string name, string extension)
        {
            return string.Equals(Path.GetExtension(name ?? string.Empty), extension, StringComparison.OrdinalIgnoreCase);
        }
    }
}
