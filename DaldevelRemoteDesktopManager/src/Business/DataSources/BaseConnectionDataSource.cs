using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A configured data source: where the entries are kept. Each kind is a subclass; its settings
    /// are kept in the options as XML, and its open state only in memory. A kind that needs a
    /// server keeps the base Logon, which fails: the server is not reachable from here.
    /// </summary>
    public abstract partial class BaseConnectionDataSource
    {
        private ConnectionEngine engine;
        private DataSourceSecurity security;

        /// <summary>
        /// A new data source gets a fresh ID; a loaded one keeps its stored ID.
        /// </summary>
        public Guid ID { get; set; } = Guid.NewGuid();

        public string Name { get; set; }

        /// <summary>
        /// The data source opened when none is chosen.
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// The ID of the database behind the data source (from its settings); null until known.
        /// </summary>
        [DefaultValue(null)]
        public string DBID { get; set; }

        /// <summary>
        /// The data source's password, when the user chose to save it.
        /// </summary>
        [DefaultValue(null)]
        public string Password { get; set; }

        [DefaultValue(null)]
        public string OnlineBackupDataSourceName { get; set; }

        [DefaultValue(BackupConnectionType.None)]
        public BackupConnectionType BackupConnectionType { get; set; }

        public DataSourceOffline Offline { get; set; } = new DataSourceOffline();

        [XmlIgnore]
        public string IDString => ID.ToString();

        [XmlIgnore]
        public abstract DataSourceType DataSourceType { get; }

        /// <summary>
        /// The engine working on this data source's entries; one per data source.
        /// </summary>
        [XmlIgnore]
        public ConnectionEngine Engine => engine ?? (engine = new ConnectionEngine(this));

        /// <summary>
        /// True between a successful Logon and Logoff.
        /// </summary>
        [XmlIgnore]
        public bool IsLogged { get; protected set; }

        [XmlIgnore]
        public virtual bool IsReady => IsLogged;

        [XmlIgnore]
        public virtual bool IsAdvancedDataSource => false;

        [XmlIgnore]
        public virtual bool IsEnterpriseDataSource => false;

        [XmlIgnore]
        public virtual bool IsReadOnly => false;

        /// <summary>
        /// True when the data source was written by a newer major version of the program.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsReadOnlyFromMajorVersionMismatch => false;

        [XmlIgnore]
        public virtual bool IsSealedEntriesSupported => false;

        [XmlIgnore]
        public virtual bool IsSecuritySupported => false;

        [XmlIgnore]
        public virtual bool AllowDataSourceSettingsHistory => false;

        [XmlIgnore]
        public virtual bool SupportPingOnline => false;

        [XmlIgnore]
        public virtual VaultMode VaultMode => VaultMode.Default;

        /// <summary>
        /// Null when the kind has no schema to upgrade.
        /// </summary>
        [XmlIgnore]
        public virtual DataSourceUpgrader Upgrader => null;

        [XmlIgnore]
        public DataSourceSecurity Security => security ?? (security = new DataSourceSecurity(this));

        [XmlIgnore]
        public DataSourceUserSettings UserSettings { get; set; } = new DataSourceUserSettings();

        /// <summary>
        /// The system message last processed in this session.
        /// </summary>
        [XmlIgnore]
        public string LastSystemMessage { get; set; }

        /// <summary>
        /// Opens the data source; it throws when it cannot be opened.
        /// </summary>
        public virtual void Logon()
        {
            throw new InvalidOperationException(string.Format("The data source \"{0}\" ({1}) needs its server, which cannot be reached.", Name, DataSourceType));
        }

        /// <summary>
        /// Closes the data source; saveOffline first keeps a local copy of its entries.
        /// </summary>
        public virtual void Logoff(bool silent, bool saveOffline)
        {
            if (saveOffline && IsLogged)
            {
                Daldevel.RemoteDesktopManager.Managers.OfflineManager.Save(this);
            }

            IsLogged = false;
        }

        /// <summary>
        /// True when the data source answers now.
        /// </summary>
        public virtual bool PingOnline(bool silent)
        {
            return IsLogged;
        }

        /// <summary>
        /// Called about every 31 ticks of the program while this data source is current.
        /// </summary>
        public virtual void Tick()
        {
        }

        /// <summary>
        /// Forgets the saved password; the user types it at each logon.
        /// </summary>
        public void DisableDataSourcePassword()
        {
            Password = null;
        }

        public virtual Connection[] LoadConnections()
        {
            throw NotOpen();
        }

        public virtual void SaveConnection(Connection connection)
        {
            throw NotOpen();
        }

        public virtual void DeleteConnection(Connection connection)
        {
            throw NotOpen();
        }

        /// <summary>
        /// The settings stored in the data source; null when it has none yet.
        /// </summary>
        public virtual DataSourceSettings LoadDataSourceSettings()
        {
            throw NotOpen();
        }

        public virtual void SaveDataSourceSettings(DataSourceSettings settings)
        {
            throw NotOpen();
        }

        /// <summary>
        /// Stores the current user's settings; only kinds with user security have them.
        /// </summary>
        public virtual void SaveUserSettings()
        {
            throw new NotSupportedException("This data source has no user security.");
        }

        /// <summary>
        /// The clear value of a stored password; kinds that encrypt their values decrypt here.
        /// </summary>
        public virtual string ResolvePassword(string value)
        {
            return value;
        }

        public virtual string ResolveSensitive(string sensitiveValue)
        {
            return ResolvePassword(sensitiveValue);
        }

        public virtual string ResolvePasswordHistory(Connection connection, PasswordHistory passwordHistory)
        {
            return ResolvePassword(passwordHistory?.Password);
        }

        public virtual string ResolveSensitiveHistory(Connection connection, PasswordHistory passwordHistory)
        {
            return ResolvePasswordHistory(connection, passwordHistory);
        }

        /// <summary>
        /// Puts the clear values into the entry's password fields.
        /// </summary>
        public virtual void ResolvePasswords(Connection connection)
        {
            connection.Password = ResolvePassword(connection.Password);
        }

        public virtual void ResolvePasswords(Connection connection, AttachmentItem attachment)
        {
            ResolvePasswords(connection);
            if (attachment != null)
            {
                attachment.Password = ResolvePassword(attachment.Password);
            }
        }

        public virtual void ResolveSensitives(Connection connection)
        {
            ResolvePasswords(connection);
        }

        public override string ToString()
        {
            return Name;
        }

        private Exception NotOpen()
        {
            return new InvalidOperationException(string.Format("The data source \"{0}\" is not open.", Name));
        }
    }
}
