// Stand-in: online backups are kept on the maker's cloud, which can't be had here; every call
// signs in first through CloudManager, whose stand-in client refuses, so nothing is sent or restored.
using System.Xml.Serialization;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.RDMOProxy;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Backs a data source's entries up to the online account, lists those backups and restores one.
    /// Each call signs in first; while signed out nothing is backed up or restored.
    /// </summary>
    public static class OnlineBackupManager
    {
        /// <summary>
        /// Sends the entries (as XML) under the data source's online backup name (its name when
        /// none is set). Unless silent, a failed backup is shown to the user.
        /// </summary>
        public static RDMOSaveBackupResult Backup(BaseConnectionDataSource dataSource, string connections, int entryCount, int itemCount, bool manualBackup, bool silent)
        {
            RDMOSaveBackupResult result;
            try
            {
                if (!CloudManager.Login(false, false))
                {
                    result = new RDMOSaveBackupResult { Success = false, Message = "Not signed in to the online account." };
                }
                else
                {
                    string name = string.IsNullOrEmpty(dataSource.OnlineBackupDataSourceName) ? dataSource.Name : dataSource.OnlineBackupDataSourceName;
                    result = CloudManager.WebProxy.SaveBackup(name, connections, entryCount, itemCount, manualBackup);
                }
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex);
                result = new RDMOSaveBackupResult { Success = false, Message = ex.Message };
            }

            if (!result.Success && !silent)
            {
                Kernel.UIService.ShowErrorMessage(result.Message);
            }

            return result;
        }

        /// <summary>
        /// The backups kept for the data source name; empty while signed out or on failure.
        /// </summary>
        public static RDMOBackupHistory[] GetBackupHistory(string dataSourceName)
        {
            try
            {
                if (CloudManager.Login(false, false))
                {
                    return CloudManager.WebProxy.GetBackupHistory(dataSourceName);
                }
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex);
            }

            return Array.Empty<RDMOBackupHistory>();
        }

        /// <summary>
        /// The entries of one backup, opened with the data source's backup password; null while
        /// signed out or on failure.
        /// </summary>
        public static Connection[] Restore(string dataSourceName, int historyId, string password)
        {
            try
            {
                if (CloudManager.Login(false, false))
                {
                    string xml = CloudManager.WebProxy.GetBackup(dataSourceName, historyId, password);
                    using (var reader = new StringReader(xml))
                    {
                        return (Connection[])new XmlSerializer(typeof(Connection[])).Deserialize(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex);
            }

            return null;
        }
    }
}
