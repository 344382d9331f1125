using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business.Entities;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Access to the user's private (personal) vault.
    /// </summary>
    public interface IPrivateConnectionService : IService
    {
        Connection[] Connections { get; }
        Connection[] ConnectionWithSubConnections { get; }
        BaseConnectionDataSource PrivateDataSource { get; }
        ConnectionEngine Engine { get; }
        bool IsCurrent { get; }
        bool IsReadOnly { get; }
        bool IsReady { get; }
        PrivateSearchStringResult FindConnectionIDByName(PrivateVaultSearchParameter parameters);
        string GetPrivateConnectionCacheID();
        BaseConnectionDataSource GetPrivateDataSource(BaseConnectionDataSource dataSource);
        bool IsSupported(BaseConnectionDataSource dataSource = null);
        string LoadConnectionContent(string cacheID, bool nullIfNotChanged = false);
        void Refresh(BaseConnectionDataSource dataSource = null);
        void SaveConnectionContent(string content);
        string SelectConnectionFromList(List<string> connectionIDs);
    }
}
