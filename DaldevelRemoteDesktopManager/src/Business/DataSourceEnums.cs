namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The kind of a data source: where and how its entries are kept.
    /// </summary>
    public enum DataSourceType
    {
        Xml,
        SQLite,
        SQLServer,
        MariaDB,
        MySQL,
        Ftp,
        SFTP,
        WebDav,
        S3,
        DropBox,
        GoogleDrive,
        Web,
        RDMO,
        RDMS,
        DaldevelOnlineDrive,
        DVLS,
        Hub,
        HubPersonal,
        HubPersonalLegacy,
        SQLiteLocal,
        SQLiteUsb,
        Vault,
    }

    /// <summary>
    /// How a data source is used: as a normal data source, or as a vault inside another one.
    /// </summary>
    public enum VaultMode
    {
        Default,
        Private,
        Global,
    }

    /// <summary>
    /// What happens when the data source was made by a newer major version of the program.
    /// </summary>
    public enum MajorVersionMismatchMode
    {
        Allow,
        ReadOnly,
    }

    /// <summary>
    /// How the security management of a data source is opened.
    /// </summary>
    public enum SecurityManagementOpenMode
    {
        Users,
        Roles,
    }

    /// <summary>
    /// How a second factor is used once set up: Remember keeps this device trusted.
    /// </summary>
    public enum TwoFactorUsageMode
    {
        Always,
        Remember,
    }

    /// <summary>
    /// Where a data source's backups go.
    /// </summary>
    public enum BackupConnectionType
    {
        None,
        OnlineBackup,
    }

    /// <summary>
    /// Whether an entry is sealed: a sealed entry's secrets are shown only after confirmation.
    /// </summary>
    public enum SealState
    {
        None,
        Sealed,
    }
}
