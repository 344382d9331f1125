// Stand-in: the maker's cloud (RDMO web API) can't be had here. This client reaches no server:
// sign-in and every request are refused with RDMOUnavailableException.
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.RDMOProxy
{
    /// <summary>
    /// Stand-in for the client of the maker's cloud web API; it refuses every call.
    /// </summary>
    public class RDMOWebApiClient
    {
        public RDMOWebApiClient(CloudManager.CloudManagerWrapper wrapper)
        {
            Server = wrapper.Server;
            UserName = wrapper.UserName;
        }

        /// <summary>
        /// The cloud address the client would talk to.
        /// </summary>
        public string Server { get; }

        public string UserName { get; }

        /// <summary>
        /// Signs in with the account of the wrapper it was made with; returns the signed-in user name.
        /// </summary>
        public string Login()
        {
            throw Refuse();
        }

        public RDMOSaveBackupResult SaveBackup(string dataSourceName, string connections, int entryCount, int itemCount, bool manualBackup)
        {
            throw Refuse();
        }

        public RDMOBackupHistory[] GetBackupHistory(string dataSourceName)
        {
            throw Refuse();
        }

        /// <summary>
        /// The backed-up entries (as XML) of one history item, opened with the backup password.
        /// </summary>
        public string GetBackup(string dataSourceName, int historyId, string password)
        {
            throw Refuse();
        }

        public void SendSchemaMessage(string xml, string body)
        {
            throw Refuse();
        }

        private RDMOUnavailableException Refuse()
        {
            return new RDMOUnavailableException(string.Format("The online account server {0} cannot be reached.", Server));
        }
    }

    /// <summary>
    /// Stand-in: raised for every call to the maker's cloud, which can't be reached.
    /// </summary>
    public class RDMOUnavailableException : System.Net.WebException
    {
        public RDMOUnavailableException(string message) : base(message)
        {
        }
    }
}
