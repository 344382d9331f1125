using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The kinds of backup a data source can use.
    /// </summary>
    public static class BackupManager
    {
        public static BackupTypeDescriptor OnlineBackupDescriptor { get; } = new BackupTypeDescriptor(BackupConnectionType.OnlineBackup);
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
