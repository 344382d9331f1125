/*
 * Cloud login and online backup, exposed as IRDMOService. Login state and the shared web client
 * come from the static CloudManager, and backup history, backup and restore go through
 * OnlineBackupManager. Restore also reads the backup password for the current
 * ConnectionManager.DataSource, so that data source must be set before calling it.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business.Entities;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.RDMOProxy;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class RDMOService : IRDMOService
    {
        /// <summary>
        /// A fixed server address returned as a literal, not read from options.
        /// </summary>
        public string DEFAULT_SERVER => "https://cloud.daldevel.net";
        public bool IsLogged => CloudManager.IsLogged;
        public string LoggedUserName => CloudManager.LoggedUserName;
        public string ServiceName => nameof(RDMOService);

        /// <summary>
        /// Returns the manager's shared client, whereas CreateCloudClient below builds a new one on
        /// every call.
        /// </summary>
        public RDMOWebApiClient WebProxy => CloudManager.WebProxy;

        public bool DisableGoOfflineFromLucidLogin
        {
            get => CloudManager.DisableGoOfflineFromLucidLogin;
            set => CloudManager.DisableGoOfflineFromLucidLogin = value;
        }

        #region public methods

        public RDMOSaveBackupResult Backup(BaseConnectionDataSource dataSource, string connections, int entryCount, int itemCount, bool manualBackup)
        {
            // The final manager flag is always false from this entry point.
            return OnlineBackupManager.Backup(dataSource, connections, entryCount, itemCount, manualBackup, false);
        }

        public RDMOWebApiClient CreateCloudClient()
        {
            // Each call constructs a separate client around a new CloudManagerWrapper, so clients
            // made this way are distinct from WebProxy.
            return new RDMOWebApiClient(new CloudManager.CloudManagerWrapper());
        }

        public RDMOBackupHistory[] GetBackupHistory(string dataSourceName)
        {
            return OnlineBackupManager.GetBackupHistory(dataSourceName);
        }

        public bool Login(bool forcePromptLucid, bool isFirstLogin)
        {
            return CloudManager.Login(forcePromptLucid, isFirstLogin);
        }

        public void Logout(bool reset)
        {
            CloudManager.Logout(reset);
        }

        public Connection[] Restore(string dataSourceName, int historyId)
        {
            // The password comes from ConnectionManager.DataSource at call time, not from
            // dataSourceName, so restoring under one name while another data source is current
            // uses the current source's password.
            return OnlineBackupManager.Restore(dataSourceName, historyId, BackupManager.GetBackupPassword(ConnectionManager.DataSource));
        }

        public bool SendSchemaMessage(string xml, string body = null)
        {
            return CloudManager.SendSchemaMessage(xml, body);
        }
        #endregion
    }
}
