using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The kinds of data source a user can add.
    /// </summary>
    public interface IDataSourceTypeService : IService
    {
        BaseConnectionDataSource[] DataSourceTypes { get; }

        void RegisterDataSource(BaseConnectionDataSource dataSource);
    }
}
