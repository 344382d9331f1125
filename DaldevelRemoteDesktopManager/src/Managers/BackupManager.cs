using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The kinds of backup a data source can use.
    /// </summary>
    public static class BackupManager
    {
        public static BackupTypeDescriptor OnlineBackupDescriptor { get; } = new BackupTypeDescriptor(BackupConnectionType.OnlineBackup);

        /// <summary>
        /// The password that opens the data source's backups: its saved password (null when none).
        /// </summary>
        public static string GetBackupPassword(BaseConnectionDataSource dataSource)
        {
            return dataSource?.Password;
        }
    }

    /// <summary>
    /// One kind of backup.
    /// </summary>
    public class BackupTypeDescriptor
    {
        public BackupTypeDescriptor(BackupConnectionType backupConnectionType)
        {
            BackupConnectionType = backupConnectionType;
        }

        public BackupConnectionType BackupConnectionType { get; }
    }
}
