/*
 * Access to the private connection store, exposed as IPrivateConnectionService. Every property and
 * method forwards to the static PrivateConnectionManager, so all state (connections, data source,
 * engine, readiness flags) lives there and is read fresh on each access. Callers see no caching or
 * ordering here; any need to Refresh before reading Connections is the manager's rule.
 */
using System.Collections.Generic;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Business.Entities;
using Daldevel.RemoteDesktopManager.Data;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class PrivateConnectionService : IPrivateConnectionService
    {
        #region public properties

        
        /// <summary>
        /// Two different arrays: Connections, and ConnectionWithSubConnections, which is read from
        /// its own manager property.
        /// </summary>
        public Connection[] Connections => PrivateConnectionManager.Connections;

        public Connection[] ConnectionWithSubConnections => PrivateConnectionManager.ConnectionWithSubConnections;

        public BaseConnectionDataSource PrivateDataSource => PrivateConnectionManager.PrivateDataSource;

        public ConnectionEngine Engine => PrivateConnectionManager.Engine;

        public bool IsCurrent => PrivateConnectionManager.IsCurrent;

        public bool IsReadOnly => PrivateConnectionManager.IsReadOnly;

        public bool IsReady => PrivateConnectionManager.IsReady;

        /// <summary>
        /// The reported name differs from the class name, so code looking the service up by name
        /// must use this text.
        /// </summary>
        public string ServiceName => "PersonalConnectionService";

        #endregion public properties

        #region methods

        
        public PrivateSearchStringResult FindConnectionIDByName(PrivateVaultSearchParameter parameters)
        {
           return PrivateConnectionManager.FindConnectionIDByName(parameters);
        }

        public string GetPrivateConnectionCacheID()
        {
            return PrivateConnectionManager.GetPrivateConnectionCacheID();
        }

        public BaseConnectionDataSource GetPrivateDataSource(BaseConnectionDataSource dataSource)
        {
            return PrivateConnectionManager.GetPrivateDataSource(dataSource);
        }

        /// <summary>
        /// A null data source, the default, is passed through as null instead of being replaced
        /// here.
        /// </summary>
        public bool IsSupported(BaseConnectionDataSource dataSource = null)
        {
            return PrivateConnectionManager.IsSupported(dataSource);

        }

        /// <summary>
        /// nullIfNotChanged defaults to false and is forwarded as given.
        /// </summary>
        public string LoadConnectionContent(string cacheID, bool nullIfNotChanged = false)
        {
            return PrivateConnectionManager.LoadConnectionContent(cacheID, nullIfNotChanged);
        }

        /// <summary>
        /// As with IsSupported, the default null is forwarded and its meaning is left to the
        /// manager.
        /// </summary>
        public void Refresh(BaseConnectionDataSource dataSource = null)
        {
            PrivateConnectionManager.Refresh(dataSource);
        }

        public void SaveConnectionContent(string content)
        {
            PrivateConnectionManager.SaveConnectionContent(content);
        }

        /// <summary>
        /// The two extra manager flags are fixed to false here, so callers of this method cannot
        /// turn them on.
        /// </summary>
        public string SelectConnectionFromList(List<string> connectionIDs)
        {
            return PrivateConnectionManager.SelectConnectionFromList(connectionIDs, false, false);
        }


        #endregion
    }
}
