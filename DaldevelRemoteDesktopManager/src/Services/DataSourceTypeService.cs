/*
 * Lists the known data source types and lets callers register another one. Both are handled by the
 * static DataSourceTypeManager, so every instance shares whatever the manager keeps.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
	public class DataSourceTypeService : IDataSourceTypeService
	{
		public BaseConnectionDataSource[] DataSourceTypes
		{
			get
			{
				return DataSourceTypeManager.DataSourceTypes;
			}
		}
		public string ServiceName
		{
			get
			{
				return "DataSourceTypeService";
			}
		}
		public void RegisterDataSource(BaseConnectionDataSource dataSource)
		{
			DataSourceTypeManager.RegisterDataSource(dataSource);
		}
	}
}
