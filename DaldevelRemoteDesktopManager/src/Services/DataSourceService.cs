/*
 * Exposes the application's data source state and operations by forwarding every member to the
 * static DataSourceManager. The service holds no fields, so each instance reads and writes the
 * same shared state: a value set through one instance, such as DataSource or StayDisconnected, is
 * seen by every other instance and by code that uses the manager directly. Its two events are also
 * redirected, so handlers end up attached to the manager's events rather than to this object.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Managers;
using System;
using System.Collections.Generic;

namespace Daldevel.RemoteDesktopManager.Services
{
	public class DataSourceService : IDataSourceService
	{
		public delegate void DataSourceChangingEventHandler(object sender, DataSourceChangingEventArgs e);

		/// <summary>
		/// The custom add and remove accessors attach the handler straight to the manager's static
		/// event. That event keeps the handler and its target reachable for as long as it stays
		/// subscribed, so subscribers must unsubscribe to be released. Removal works through any
		/// service instance, because none of them stores the delegate.
		/// </summary>
		public event EventHandler DataSourceChanged
		{
			add
			{
				DataSourceManager.DataSourceChanged += value;
			}
			remove
			{
				DataSourceManager.DataSourceChanged -= value;
			}
		}
		/// <summary>
		/// Forwards in the same way as DataSourceChanged, with the same lifetime rule for
		/// subscribers.
		/// </summary>
		public event EventHandler DataSourceChanging
		{
			add
			{
				DataSourceManager.DataSourceChanging += value;
			}
			remove
			{
				DataSourceManager.DataSourceChanging -= value;
			}
		}
		public bool AllowDataSourceSettingsHistory
		{
			get
			{
				return DataSourceManager.AllowDataSourceSettingsHistory;
			}
		}
		public BaseConnectionDataSource CurrentUIDataSource
		{
			get
			{
				return DataSourceManager.CurrentUIDataSource;
			}
		}
		public DataSourceSessionState CurrentSessionState
		{
			get
			{
				return DataSourceManager.CurrentSessionState;
			}
		}
		public string DBID
		{
			get
			{
				return DataSourceManager.DBID;
			}
		}
		/// <summary>
		/// The setter writes straight to the manager without any check here, so any validation or
		/// change handling belongs to the manager.
		/// </summary>
		public BaseConnectionDataSource DataSource
		{
			get
			{
				return DataSourceManager.DataSource;
			}
			set
			{
				DataSourceManager.DataSource = value;
			}
		}
		public BaseConnectionDataSource[] DataSources
		{
			get
			{
				return DataSourceManager.DataSources;
			}
		}
		/// <summary>
		/// The setter replaces the list as a whole through the manager, and this code makes no copy
		/// in either direction.
		/// </summary>
		public List<Guid> DatasourceVersionMismatchIdList
		{
			get
			{
				return DataSourceManager.DatasourceVersionMismatchIdList;
			}
			set
			{
				DataSourceManager.DatasourceVersionMismatchIdList = value;
			}
		}
		/// <summary>
		/// This writable flag lives in the manager, so changing it affects every user of the shared
		/// state, not only this instance.
		/// </summary>
		public bool DisableDataSourceChanged
		{
			get
			{
				return DataSourceManager.DisableDataSourceChanged;
			}
			set
			{
				DataSourceManager.DisableDataSourceChanged = value;
			}
		}
		public BaseConnectionDataSource FirstDataSource
		{
			get
			{
				return DataSourceManager.FirstDataSource;
			}
		}
		public bool HasDataSources
		{
			get
			{
				return DataSourceManager.HasDataSources;
			}
		}
		public bool IsAdvancedDataSource
		{
			get
			{
				return DataSourceManager.IsAdvancedDataSource;
			}
		}
		public bool IsDvls
		{
			get
			{
				return DataSourceManager.IsDvls;
			}
		}
		public bool IsEnterpriseDataSource
		{
			get
			{
				return DataSourceManager.IsEnterpriseDataSource;
			}
		}
		public bool IsHub
		{
			get
			{
				return DataSourceManager.IsHub;
			}
		}
		public bool IsHubPersonal
		{
			get
			{
				return DataSourceManager.IsHubPersonal;
			}
		}
		public bool IsReadOnly
		{
			get
			{
				return DataSourceManager.IsReadOnly;
			}
		}
		public bool IsReady
		{
			get
			{
				return DataSourceManager.IsReady;
			}
		}
		public bool IsReadyOrOffline
		{
			get
			{
				return DataSourceManager.IsReadyOrOffline;
			}
		}
		public bool IsTemporaryDatasource
		{
			get
			{
				return DataSourceManager.IsTemporaryDatasource;
			}
			set
			{
				DataSourceManager.IsTemporaryDatasource = value;
			}
		}
		/// <summary>
		/// Like the other setters, this changes the shared manager state as soon as it is assigned.
		/// </summary>
		public bool StayDisconnected
		{
			get
			{
				return DataSourceManager.StayDisconnected;
			}
			set
			{
				DataSourceManager.StayDisconnected = value;
			}
		}
		public string ServiceName
		{
			get
			{
				return "DataSourceService";
			}
		}
		public DataSourceUserSettings UserSettings
		{
			get
			{
				return DataSourceManager.UserSettings;
			}
		}
		/// <summary>
		/// isLoadDataSourceSettings defaults to false, and the manager's bool is returned
		/// unchanged.
		/// </summary>
		public bool ApplyPolicies(DataSourceSettings dataSourceSettings, bool isLoadDataSourceSettings = false)
		{
			return DataSourceManager.ApplyPolicies(dataSourceSettings, isLoadDataSourceSettings);
		}
		public void AddSessionState(DataSourceSessionState state)
		{
			DataSourceManager.AddSessionState(state);
		}
		public bool CanSaveDataSourcePassword(BaseConnectionDataSource dataSource)
		{
			return DataSourceManager.CanSaveDataSourcePassword(dataSource);
		}
		public DataSourceSettings CreateNewDataSourceSettings()
		{
			return DataSourceManager.CreateNewDataSourceSettings();
		}
		public BaseConnectionDataSource FindDataSource(string id)
		{
			return DataSourceManager.FindDataSource(id);
		}
		/// <summary>
		/// The Guid overload passes a fixed false as the manager's second argument, which the
		/// string overload does not pass. Overload resolution on the id's type decides which
		/// manager lookup runs.
		/// </summary>
		public BaseConnectionDataSource FindDataSource(Guid id)
		{
			return DataSourceManager.FindDataSource(id, false);
		}
		public BaseConnectionDataSource FindDataSourceByDataSourceID(string dataSourceID)
		{
			return DataSourceManager.FindDataSourceByDataSourceID(dataSourceID);
		}
		public BaseConnectionDataSource FindDataSourceByDBID(string dbid)
		{
			return DataSourceManager.FindDataSourceByDBID(dbid);
		}
		public string FindDataSourceIDByDBID(string dbid)
		{
			return DataSourceManager.FindDataSourceIDByDBID(dbid);
		}
		public DataSourcePowerShellCredentials FindPowerShellCredentials(string dataSourceId)
		{
			return DataSourceManager.FindPowerShellCredentials(dataSourceId);
		}
		public BaseConnectionDataSource FromConnection(Connection connection)
		{
			return DataSourceManager.FromConnection(connection);
		}
		public BaseConnectionDataSource GetDefaultDataSource()
		{
			return DataSourceManager.GetDefaultDataSource();
		}
		/// <summary>
		/// These two methods let callers run the manager's change logic directly. The changing
		/// variant takes the current and new sources and returns the manager's bool unchanged.
		/// </summary>
		public void InvokeDataSourceChanged(BaseConnectionDataSource datasourceChanged, EventArgs e)
		{
			DataSourceManager.InvokeDataSourceChanged(datasourceChanged, e);
		}
		public bool InvokeDataSourceChanging(BaseConnectionDataSource currentDataSource, BaseConnectionDataSource newDataSource)
		{
			return DataSourceManager.InvokeDataSourceChanging(currentDataSource, newDataSource);
		}
		public bool IsDataSourceOnline(BaseConnectionDataSource newDataSource)
		{
			return DataSourceManager.IsDataSourceOnline(newDataSource);
		}
		public void ProcessDataSourceSystemMessage(ConnectionEngine engine)
		{
			DataSourceManager.ProcessDataSourceSystemMessage(engine);
		}
		public void ProcessDataSourceSettingsPolicies(ConnectionEngine engine, bool doMyAccountSettingsMigration)
		{
			DataSourceManager.ProcessDataSourceSettingsPolicies(engine, doMyAccountSettingsMigration);
		}
		public void PromptVersionMismatchMessage(Guid dataSourceId)
		{
			DataSourceManager.PromptVersionMismatchMessage(dataSourceId);
		}
		public void RemoveSessionState(string dataSourceId)
		{
			DataSourceManager.RemoveSessionState(dataSourceId);
		}
		public void SaveDataSourceSettings(BaseConnectionDataSource dataSource, DataSourceSettings newDataSourceSettings)
		{
			DataSourceManager.SaveDataSourceSettings(dataSource, newDataSourceSettings);
		}
		public void SaveUserSettings()
		{
			DataSourceManager.SaveUserSettings();
		}
		public void SelectDataSource()
		{
			DataSourceManager.SelectDataSource();
		}
		/// <summary>
		/// Tick does no work itself. Each call runs the manager's Tick once, so how often that
		/// happens is up to the caller.
		/// </summary>
		public void Tick()
		{
			DataSourceManager.Tick();
		}
		public bool UpgradeDatabase(BaseConnectionDataSource dataSource)
		{
			return DataSourceManager.UpgradeDatabase(dataSource);
		}
	}
}
