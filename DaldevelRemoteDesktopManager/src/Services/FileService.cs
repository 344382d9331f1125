/*
 * Presents the application's file locations and file-name helpers through IFileService. Almost
 * every member reads from or calls the static FileManager on each access, so the paths it reports
 * are whatever the manager yields at that moment; none is cached here. The class adds only two
 * behaviours of its own. It builds FileSystemWatcher instances itself, and its two
 * GetDataSourceDirectory overloads return null for a null argument before reaching the manager.
 */
using Daldevel.RemoteDesktopManager.Managers;
using System.Collections.Generic;
using System.IO;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class FileService : IFileService
    {
        /// <summary>
        /// The property named ApplicationDataDirectory reads FileManager.ApplicationHomeDirectory,
        /// so the two names report the same value.
        /// </summary>
        public string ApplicationDataDirectory => FileManager.ApplicationHomeDirectory;
        public string ApplicationDirectory => FileManager.ApplicationDirectory;

        public string ConnectionLogFileName => FileManager.ConnectionLogFileName;
        public string CurrentDataSourceDirectory => FileManager.CurrentDataSourceDirectory;
        public string CurrentFavoriteFolderListFileName => FileManager.CurrentFavoriteFolderListFileName;
        public string CurrentMruFileName => FileManager.CurrentMruFileName;
        public string CurrentOptionFileName => FileManager.CurrentOptionFileName;
        public string DbLogFileName => FileManager.DbLogFileName;
        public string DefaultConfigurationFileName => FileManager.DefaultConfigurationFileName;
        public string DataSourceDefaultDirectory => FileManager.DataSourceDefaultDirectory;
        public string ExecutablePath => FileManager.ExecutablePath;
        public string ForbiddenPasswordFileName => FileManager.ForbiddenPasswordFileName;
        public string HtmlAssetPath => FileManager.HtmlAssetPath;
        public string LocalApplicationDirectory => FileManager.LocalApplicationDirectory;
        public string LogDebugFileName => FileManager.LogDebugFileName;
        public string LogFileName => FileManager.LogFileName;
        public string OfflineDataDirectory => FileManager.OfflineDataDirectory;
        /// <summary>
        /// Typed as an IEnumerable rather than an array, so callers can only enumerate it.
        /// </summary>
        public IEnumerable<string> RecordingDataDirectories => FileManager.RecordingDataDirectories;
        public string RepositoriesFileName => FileManager.RepositoriesFileName;
        public string ResourcesDirectory => FileManager.ResourcesDirectory;
        public string ServiceName => "FileService";
        public string TempDirectory => FileManager.TempDirectory;
        /// <summary>
        /// A new watcher is created on each call and no reference is kept, so the caller owns it.
        /// The caller must set its path and filters, turn on EnableRaisingEvents (false on a new
        /// instance) and dispose it.
        /// </summary>
        public FileSystemWatcher CreateFileSystemWatcher()
        {
            return new FileSystemWatcher();
        }

        public string GetDataSourceDirectory(ConnectionEngine engine)
        {
            // A null engine returns null instead of reaching engine.DataSource, which would throw
            // NullReferenceException.
            if (engine == null)
            {
                return null;
            }

            // engine.DataSource itself is not checked here and goes to the manager as is, whereas
            // the data-source overload below stops on null.
            return FileManager.GetDataSourceDirectory(engine.DataSource);
        }

        public string GetDataSourceDirectory(BaseConnectionDataSource dataSource)
        {
            // With this check in place, the manager is called only with a non-null data source
            // through this overload.
            if (dataSource == null)
            {
                return null;
            }

            return FileManager.GetDataSourceDirectory(dataSource);
        }

        public string GetDirectoryName(string path)
        {
            return FileManager.GetDirectoryName(path);
        }

        public string GetFileMD5Hash(string filename)
        {
            return FileManager.GetFileMD5Hash(filename);
        }

        public string GetFileName(string path)
        {
            return FileManager.GetFileName(path);
        }

        public decimal GetFileSizeInMB(decimal bytes)
        {
            return FileManager.GetFileSizeInMB(bytes);
        }

        public string GetFullPath(string fileName)
        {
            return FileManager.GetFullPath(fileName);
        }

        public string GetImageNameFromDefaultDirectory(string filename)
        {
            return FileManager.GetImageNameFromDefaultDirectory(filename);
        }

        public string GetLocalAppDataDataSourceDirectory(BaseConnectionDataSource dataSource)
        {
            return FileManager.GetLocalAppDataDataSourceDirectory(dataSource);
        }

        /// <summary>
        /// The data source is optional and defaults to null. Unlike GetDataSourceDirectory, a null
        /// here is forwarded to the manager rather than answered locally.
        /// </summary>
        public string GetOfflineDataDirectory(BaseConnectionDataSource dataSource = null)
        {
            return FileManager.GetOfflineDataDirectory(dataSource);
        }

        /// <summary>
        /// extension and isMeta are optional. When they are omitted, the manager receives null and
        /// false.
        /// </summary>
        public string GetOfflineFileName(ConnectionEngine engine, string extension = null, bool isMeta = false)
        {
            return FileManager.GetOfflineFileName(engine, extension, isMeta);
        }

        /// <summary>
        /// size defaults to 150 and is passed through with no range check at this level.
        /// </summary>
        public string ReduceFileNameToSizeX(string fileName, int size = 150)
        {
            return FileManager.ReduceFileNameToSizeX(fileName, size);
        }

        public string[] GetOfflineDataFileNames()
        {
            return FileManager.GetOfflineDataFileNames();
        }

        public bool IsRDMFile(string name)
        {
            return FileManager.IsRDMFile(name);
        }

        public bool IsRDPConfigurationFile(string name)
        {
            return FileManager.IsRDPConfigurationFile(name);
        }

        public bool IsRDXFile(string fileName)
        {
            return FileManager.IsRDXFile(fileName);
        }

        public bool IsVNCConfigurationFile(string fileName)
        {
            return FileManager.IsVNCConfigurationFile(fileName);
        }

        public string ReplaceInvalidChars(string fileName)
        {
            return FileManager.ReplaceInvalidChars(fileName);
        }

        public string ReplaceInvalidPathChars(string path)
        {
            return FileManager.ReplaceInvalidPathChars(path);
        }

        public void WriteAllText(string fileName, string text)
        {
            FileManager.WriteAllText(fileName, text);
        }

        public string GetMIMEType(string fileName)
        {
            return FileManager.GetMIMEType(fileName);
        }
    }
}
