using System.IO;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The program's files and folders.
    /// </summary>
    public interface IFileService : IService
    {
        string ApplicationDataDirectory { get; }

        string ApplicationDirectory { get; }

        string ConnectionLogFileName { get; }

        string CurrentDataSourceDirectory { get; }

        string CurrentFavoriteFolderListFileName { get; }

        string CurrentMruFileName { get; }

        string CurrentOptionFileName { get; }

        string DbLogFileName { get; }

        string DefaultConfigurationFileName { get; }

        string DataSourceDefaultDirectory { get; }

        string ExecutablePath { get; }

        string ForbiddenPasswordFileName { get; }

        string HtmlAssetPath { get; }

        string LocalApplicationDirectory { get; }

        string LogDebugFileName { get; }

        string LogFileName { get; }

        string OfflineDataDirectory { get; }

        IEnumerable<string> RecordingDataDirectories { get; }

        string RepositoriesFileName { get; }

        string ResourcesDirectory { get; }


        string TempDirectory { get; }

        FileSystemWatcher CreateFileSystemWatcher();

        string GetDataSourceDirectory(ConnectionEngine engine);

        string GetDataSourceDirectory(BaseConnectionDataSource dataSource);

        string GetDirectoryName(string path);

        string GetFileMD5Hash(string filename);

        string GetFileName(string path);

        decimal GetFileSizeInMB(decimal bytes);

        string GetFullPath(string fileName);

        string GetImageNameFromDefaultDirectory(string filename);

        string GetLocalAppDataDataSourceDirectory(BaseConnectionDataSource dataSource);

        string GetOfflineDataDirectory(BaseConnectionDataSource dataSource = null);

        string GetOfflineFileName(ConnectionEngine engine, string extension = null, bool isMeta = false);

        string ReduceFileNameToSizeX(string fileName, int size = 150);

        string[] GetOfflineDataFileNames();

        bool IsRDMFile(string name);

        bool IsRDPConfigurationFile(string name);

        bool IsRDXFile(string fileName);

        bool IsVNCConfigurationFile(string fileName);

        string ReplaceInvalidChars(string fileName);

        string ReplaceInvalidPathChars(string path);

        void WriteAllText(string fileName, string text);

        string GetMIMEType(string fileName);
    }
}
