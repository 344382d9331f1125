/*
 * Runs synchronizer connections, which gather entries from an outside source, and applies what
 * they find to the current data source. A static constructor starts a one-second timer and
 * registers the descriptors. Tick and that timer both lead to SynchronizeAll, which runs cloned
 * copies of every sync connection on a background task. Synchronize runs a single connection on
 * demand behind a wait dialog. Both paths call DoSynchronize, which picks the matching descriptor
 * and lets it fill a SyncConnectionResult; ProcessResult then applies that result's actions to the
 * data source in one batch. All state here is static and shared across these paths and threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business.Connectors;
using Daldevel.Utils;
using Daldevel.RemoteDesktopManager.Business.Connectors.Results;
using System.Timers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Managers
{
	public static class SyncTypeManager
	{
		#region Private Fields

		/// <summary>
		/// Filled only by Load. Both Find overloads scan it in insertion order and return the first
		/// match.
		/// </summary>
		private static readonly List<SyncTypeDescriptor> descriptors = new List<SyncTypeDescriptor>();

		/// <summary>
		/// Pairs keyed by connection ID. SetLastSynchronizationDate removes any pair for an ID
		/// before adding a new one, so each ID has at most one entry.
		/// </summary>
		private static readonly List<KeyValuePair<Guid, DateTime>> lastSynchronizationDates = new List<KeyValuePair<Guid, DateTime>>();

		/// <summary>
		/// Counts one-second timer ticks while forced refresh is enabled. It resets when the option
		/// is off or when the threshold is reached.
		/// </summary>
		private static int forceRefreshTickCount;

		/// <summary>
		/// Set when Tick starts its first automatic run. Only Reset clears it, so Tick starts at
		/// most one run per Reset.
		/// </summary>
		private static bool synched;

		private static int tickCount;

		#endregion

		/// <summary>
		/// A null log does nothing. An empty message means no change was found, and a non-silent
		/// call says so. A non-empty message goes to the sync result view unless the call is
		/// silent.
		/// </summary>
		public static void ShowSyncResult(SyncConnectionLog syncConnectionLog, bool isSilent, SyncConnectionType syncConnectionType)
		{
			if (syncConnectionLog == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(syncConnectionLog.Message))
			{
				if (isSilent)
				{
					return;
				}

				//Nothing was found, display this information to the end user
				switch (syncConnectionType)
				{
					case SyncConnectionType.CCMExec:	//Intentional fall-through
					case SyncConnectionType.ConfigureEnd:
					case SyncConnectionType.ConfigureManager:
					case SyncConnectionType.DellWdrm:
					case SyncConnectionType.DellWdrm60:
					case SyncConnectionType.FileScript:
					case SyncConnectionType.Manual:
					case SyncConnectionType.RdcMan:
					case SyncConnectionType.RdpFile:
					case SyncConnectionType.XenCenter:
					case SyncConnectionType.XmlFile:
					// Default shares the listed branch, so every type except NoData, including
					// unlisted values, shows the no-new-computer message.
					default:
						UIManager.ShowMessage(MsgResources.NoNewComputerFound);
						break;
					case SyncConnectionType.NoData:
						UIManager.ShowMessage(MsgResources.NoNewCredentialsFound);
						break;
				}

				return;
			}

			if (isSilent)
			{
				return;
			}

			Kernel.UIService.ShowSyncResult(syncConnectionLog.Message);
		}
		/// <summary>
		/// The checks run in this order: enterprise data source, administrator or setting, role
		/// rights or approved temporary access, then offline state. Each failed check ends the
		/// call. Only the first three tell the user why.
		/// </summary>
		public static void Synchronize(Connection connection)
		{
			if (!DataSourceManager.IsEnterpriseDataSource)
			{
				RegistrationManager.ShowFeatureNotSupported();
				return;
			}

			if (!SecurityManager.IsAdminOrVaultOwner && !ConnectionManager.DataSourceSettings.EnableSynchronizationByNonAdministrators)
			{
				Kernel.UIService.ShowErrorMessage(MsgResources.SynchronizationCanOnlyBeStartedByAnAdministrator, false);
				return;
			}

			if (!SecurityRoleManager.CanExecute(connection))
			{
				// A caller without role rights can go on only with approved temporary access; any
				// other result, including one not listed, ends the synchronization.
				switch (TemporaryAccessManager.ValidateTemporaryAccess(connection, AccessRequestAction.Synchronize, userMustEnterAReason: true, showMessage: true, bypass: false))
				{
					case TemporaryAccessResult.InvalidUser:
						Kernel.UIService.ShowErrorMessage(MsgResources.UnableToExecuteAction, false);
						return;
					case TemporaryAccessResult.TemporaryAccessApproved:
						break;
					case TemporaryAccessResult.ActionNotPermittedByPolicy:
					default:
						return;
				}
			}

			if (OfflineManager.IsOffline)
			{
				return;
			}

			// The result is tagged with the current data source and repository IDs, so
			// ProcessResult drops it if the user has switched repository by the time the run ends.
			SyncConnectionResult result = new SyncConnectionResult(TaskResult.Started, ConnectionManager.DataSourceID, RepositoryManager.RepositoryID);

			// Created unstarted so the continuation can be attached before Start. Force is true,
			// so DoSynchronize skips its AutomaticSync check and credential preparation.
			Task task = new Task(() => Kernel.UIService.ShowWaitProgress(MsgResources.Synchronizing, () => DoSynchronize(result, connection, true)));

			task.ContinueWith((Task antecendent) =>
			{
				// A plain ContinueWith runs whether the task succeeded or failed. ProcessResult
				// returns null when the result is incomplete, has no actions or is stale.
				SyncConnectionLog log = ProcessResult(EngineCurrencyManager.FromConnection(connection), result);

				// Checked before the null-log return, so the exit can happen even when there was
				// nothing to apply.
				if (AutoOpenManager.CloseOnDisconnnect && Kernel.EmbeddedViewService.ConnectionCount == 0)
				{
					Kernel.UIService.ExitApplication();
				}

				if (log == null)
				{
					return;
				}

				// Unlike ShowSyncResult, this always shows the no-new-computer message, whatever
				// the sync type.
				if (string.IsNullOrEmpty(log.Message))
				{
					if(!connection.Sync.IsSilent)
					{
						Kernel.UIService.ShowMessage(MsgResources.NoNewComputerFound);
					}
				}
				else
				{
					if(connection.Sync.IsSilent)
					{
						return;
					}

					Kernel.UIService.ShowSyncResult(log.Message);
				}
			});

			task.Start();
		}

		#region Constructors

		static SyncTypeManager()
		{
			Load();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns a copy, so callers can't change the registered list.
		/// </summary>
		public static SyncTypeDescriptor[] Descriptors => descriptors.ToArray();

		/// <summary>
		/// SynchronizeAll checks this before starting and again before each connection. Setting it
		/// during a run stops the run after the current connection.
		/// </summary>
		public static bool Disabled { get; set; }

		/// <summary>
		/// True only while the SynchronizeAll background loop runs. It is cleared in a finally
		/// block.
		/// </summary>
		public static bool Running { get; private set; }

		/// <summary>
		/// DoSynchronize raises this around each descriptor.Sync call and lowers it in a finally
		/// block.
		/// </summary>
		public static int RunningSynchronizerCount { get; set; }

		/// <summary>
		/// Rebuilt from the engines on every read.
		/// </summary>
		public static Connection[] SyncConnections => GetSynchronizersList();

		public static System.Timers.Timer TimerForceRefresh { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// A null connection, or one whose type isn't Sync, gives null. The descriptor's sub type
		/// only has to contain the document's sub type, with null read as empty. So an empty
		/// connection sub type matches any descriptor of that sync type, and "A" matches a
		/// descriptor sub type of "AB".
		/// </summary>
		public static SyncTypeDescriptor Find(Connection connection)
		{
			if (connection == null || connection.ConnectionType != ConnectionType.Sync)
			{
				return null;
			}

			foreach (SyncTypeDescriptor syncTypeDescriptor in descriptors)
			{
				if (syncTypeDescriptor.ConnectionType == connection.Sync.SyncType && syncTypeDescriptor.SubType.NullToEmpty().Contains(connection.Document.ConnectionSubType.NullToEmpty(), StringComparison.Ordinal))
				{
					return syncTypeDescriptor;
				}
			}

			return null;
		}

		/// <summary>
		/// Unlike the other overload, this needs the sub types to be equal, ignoring case under the
		/// current culture. Null and empty count as equal. DoSynchronize calls it with the Sync sub
		/// type, not the document's.
		/// </summary>
		public static SyncTypeDescriptor Find(SyncConnectionType connectionType, string connectionSubType)
		{
			foreach (SyncTypeDescriptor descriptor in descriptors)
			{
				if (descriptor.ConnectionType == connectionType && string.Equals(descriptor.SubType.NullToEmpty(), connectionSubType.NullToEmpty(), StringComparison.CurrentCultureIgnoreCase))
				{
					return descriptor;
				}
			}

			return null;
		}

		/// <summary>
		/// The connection is only checked for null; the option alone picks the mode. Unknown option
		/// values fall back to OpenInformation.
		/// </summary>
		public static OpenConnectionMode GetDefaultAction(Connection connection)
		{
			if (connection == null)
			{
				return OpenConnectionMode.OpenInformation;
			}

			switch (OptionManager.Options.DefaultSynchronizerAction)
			{
				case DefaultEntryAction.OpenInformation:
					return OpenConnectionMode.OpenInformation;
				case DefaultEntryAction.OpenInformationEdit:
					return OpenConnectionMode.Edit;
				case DefaultEntryAction.OpenInformationNew:
					return OpenConnectionMode.New;
				case DefaultEntryAction.OpenInformationDuplicate:
					return OpenConnectionMode.Duplicate;
				default:
					return OpenConnectionMode.OpenInformation;
			}
		}

		/// <summary>
		/// Walks a snapshot copy of the list. Returns null for a connection not synchronized since
		/// the process started.
		/// </summary>
		public static DateTime? GetLastSynchronizationDate(Guid connectionId)
		{
			foreach (KeyValuePair<Guid, DateTime> keyValue in lastSynchronizationDates.ToArray())
			{
				if (keyValue.Key == connectionId)
				{
					return keyValue.Value;
				}
			}

			return null;
		}

		/// <summary>
		/// For example, XmlFile with sub type "X" gives "SyncXmlFileX", and XmlFile with null or ""
		/// gives "SyncXmlFile".
		/// </summary>
		public static string GetTypeID(SyncConnectionType connectionType, string connectionSubType)
		{
			if (string.IsNullOrEmpty(connectionSubType))
			{
				return "Sync" + connectionType.ToString();
			}

			return "Sync" + connectionType.ToString() + connectionSubType;
		}

		/// <summary>
		/// Returns null unless every task completed, at least one action exists and the IDs still
		/// name the current repository. Otherwise it returns the log that the invoked delegate
		/// fills.
		/// </summary>
		public static SyncConnectionLog ProcessResult(ConnectionEngine engine, SyncConnectionResult result)
		{
			if (result.TaskCount != result.CompletedTaskCount || result.Actions.Length == 0 || !RepositoryManager.IsCurrentRepository(result.DataSourceId, result.RepositoryId))
			{
				return null;
			}

			BaseConnectionDataSource dataSource = engine.DataSource;

			SyncConnectionLog log = new SyncConnectionLog();

			ThreadManager.Invoke(() =>
			{
				dataSource.BeginBatch();

				try
				{
					// Within each action the order is fixed: item-ID additions, deletions, moves,
					// expirations, updates, then new entries. Each change is saved, logged to the
					// connection log and added to the returned log.
					foreach (SyncConnectionAction action in result.Actions)
					{
						// Add new connections found
						foreach (var con in action.AddedItemIDConnections)
						{
							ConnectionManager.SaveConnection(dataSource, con);
							string message = string.Format(BusinessResources.LogMessage_SyncAddedItemIDConnectionX, con.GetNameExpanded());
							LogManager.LogConnectionInformation(new LogConnectionInformationInfo(action.Source, ConnectionManager.DataSourceID, action.Source.RepositoryID, message), true);
							log.AddMessage(message);
						}

						// Delete connections no longer found
						foreach (Connection con in action.DeletedConnections)
						{
							// For a top-level connection, its sub connections are looked up before
							// it is deleted and are then deleted too. A legacy child is instead
							// removed from its parent, and the parent is saved.
							if (con.ParentLegacy == null)
							{
								var subConnections = dataSource.Engine.FindSubConnections(con);
								ConnectionManager.DeleteConnection(dataSource, con);
								subConnections.ForEach(c => ConnectionManager.DeleteConnection(dataSource, c));
							}
							else
							{
								Connection parent = con.ParentLegacy;
								parent.RemoveChildLegacy(con);
								ConnectionManager.SaveConnection(dataSource, parent);
							}

							string message = string.Format(BusinessResources.LogMessage_SyncDeletedConnectionX, con.GetNameExpanded());
							LogManager.LogConnectionInformation(new LogConnectionInformationInfo(action.Source, ConnectionManager.DataSourceID, action.Source.RepositoryID, message), true);
							log.AddMessage(message);
						}

						// Moved connections to another group or another nested connection
						foreach (Connection con in action.MovedConnections)
						{
							// A connection is detached from any parent before it gets its new
							// group path.
							if (con.IsSubConnection)
							{
								ActionManager.UnParentSubConnections(engine, con.ToSingleArray());
							}
							else if (con.IsChildLegacy)
							{
								Connection parent = con.ParentLegacy;
								ActionManager.UnParentSubConnections(engine, new Connection[1] { con });
								parent.RemoveChildLegacy(con);
								ConnectionManager.SaveConnection(dataSource, parent);
							}

							// For destination "Archive" and groups "A" and "B", the path becomes
							// "Archive\A;Archive\B". A group connection uses only its own Group. A
							// connection with no groups gets an empty path.
							string groupPaths = string.Empty;

							if (con.ConnectionType == ConnectionType.Group)
							{
								groupPaths = action.Source.Sync.EntryMismatchDestinationGroup + "\\" + con.Group;
							}
							else
							{
								foreach (string groupName in con.Groups)
								{
									if (string.IsNullOrEmpty(groupPaths))
									{
										groupPaths = action.Source.Sync.EntryMismatchDestinationGroup + "\\" + groupName;
									}
									else
									{
										groupPaths = groupPaths + ";" + action.Source.Sync.EntryMismatchDestinationGroup + "\\" + groupName;
									}
								}
							}

							con.Group = groupPaths;
							con.CreationSource = string.Empty;
							ConnectionManager.SaveConnection(dataSource, con);

							string message = string.Format(BusinessResources.LogMessage_SyncMovedConnectionXToY, con.GetNameExpanded(), action.Source.Sync.EntryMismatchDestinationGroup);
							LogManager.LogConnectionInformation(new LogConnectionInformationInfo(action.Source, ConnectionManager.DataSourceID, action.Source.RepositoryID, message), true);
							log.AddMessage(message);
						}

						// Expired Links
						foreach (Connection con in action.ExpiredConnections)
						{
							con.CreationSource = string.Empty;
							con.Status = "{7B926104-9C7E-4c91-BDAC-DFCCC36B8D70}";

							// An empty expiration message on the source falls back to the standard
							// expired text.
							if (string.IsNullOrEmpty(action.Source.Sync.EntryMismatchExpirationMessage))
							{
								con.StatusMessage = MsgResources.ThisEntryIsExpired;
							}
							else
							{
								con.StatusMessage = action.Source.Sync.EntryMismatchExpirationMessage;
							}

							ConnectionManager.SaveConnection(dataSource, con);

							string message = string.Format(BusinessResources.LogMessage_SyncExpiredConnectionX, con.GetNameExpanded());
							LogManager.LogConnectionInformation(new LogConnectionInformationInfo(action.Source, ConnectionManager.DataSourceID, action.Source.RepositoryID, message), true);
							log.AddMessage(message);
						}

						// Save updates
						foreach (Connection con in action.UpdatedConnections)
						{
							ConnectionManager.SaveConnection(dataSource, con);

							string message = string.Format(BusinessResources.LogMessage_SyncUpdatedConnectionX, con.GetNameExpanded());
							LogManager.LogConnectionInformation(new LogConnectionInformationInfo(action.Source, ConnectionManager.DataSourceID, action.Source.RepositoryID, message), true);
							log.AddMessage(message);
						}

						// Save new entries
						foreach (Connection con in action.NewConnections.OrderByDescending(c => c.ConnectionType == ConnectionType.Group).ThenBy(c => c.ConnectionType))
						{
							if (con.ConnectionType == ConnectionType.Group && GroupConnectionTypeManager.IsDuplicate(con))
							{
								continue;
							}

							ConnectionManager.SaveConnection(dataSource, con);

							string message = string.Format(BusinessResources.LogMessage_SyncAddedConnectionX, con.GetNameExpanded());
							LogManager.LogConnectionInformation(new LogConnectionInformationInfo(action.Source, ConnectionManager.DataSourceID, action.Source.RepositoryID, message), true);
							log.AddMessage(message);
						}
					}
				}
				catch (Exception ex)
				{
					// One failure stops every remaining change in every action. The batch is still
					// ended in finally.
					LogManager.LogSilentError(ex);
				}
				finally
				{
					dataSource.EndBatch();

					// Only the first action's source VPN is considered. Immediately closes it
					// without asking. Confirm asks first and, on yes, also sets ignoreSharedVPNs.
					// A mode of None never closes.
					if (result.Actions.Length > 0 && result.Actions[0].Source != null)
					{
						VPNConnection vpn = result.Actions[0].Source.VPN;

						bool close = vpn != null && vpn.CloseMode == VPNCloseMode.Immediately && vpn.Mode != VPNMode.None;
						bool ignoreSharedVPNs = false;

						if (vpn != null && vpn.CloseMode == VPNCloseMode.Confirm && vpn.Mode != VPNMode.None)
						{
							close = Kernel.UIService.ShowConfirmationMessage(string.Format(MsgResources.ConfirmCloseVPN, result.Actions[0].Source.VPN.VPNName));

							if (close)
							{
								ignoreSharedVPNs = true;
							}
						}

						if (close)
						{
							VPNManager.CloseVPN(result.Actions[0].Source, ignoreSharedVPNs);
						}
					}
				}

				// This runs after the finally block, so the view refreshes even when an exception
				// was logged above.
				Kernel.UIService.RefreshView(false);
			},
			false, false);

			return log;
		}

		/// <summary>
		/// After this, Tick starts another automatic run once 31 more calls have passed.
		/// </summary>
		public static void Reset()
		{
			synched = false;
			tickCount = 0;
			forceRefreshTickCount = 0;
		}

		/// <summary>
		/// Combines data source, private vault and global sync connections in that order. Any
		/// exception discards the whole list, logs at debug level and gives an empty array.
		/// </summary>
		public static Connection[] GetSynchronizersList()
		{
			try
			{
				List<Connection> connections = new List<Connection>();

				connections.AddRange(EngineCurrencyManager.DataSourceEngine.Sync);
				connections.AddRange(EngineCurrencyManager.PrivateVaultEngine.Sync);
				connections.AddRange(EngineCurrencyManager.GlobalEngine.Sync);

				return connections.ToArray();
			}
			catch (Exception ex)
			{
				LogManager.LogDebug(ex);
			}

			return Array.Empty<Connection>();
		}

		/// <summary>
		/// Unlike Synchronize, this returns with no message when the run is disabled, the user
		/// lacks rights, the app is offline or there are no sync connections. It does not check for
		/// an enterprise data source.
		/// </summary>
		public static void SynchronizeAll()
		{
			if (Disabled)
			{
				return;
			}

			if ((!SecurityManager.IsAdminOrVaultOwner && !ConnectionManager.DataSourceSettings.EnableSynchronizationByNonAdministrators) || OfflineManager.IsOffline)
			{
				return;
			}

			Connection[] connections = SyncConnections.ToArray();

			if (connections.Length == 0)
			{
				return;
			}

			// Clones are made on the calling thread before the task starts, so the background loop
			// works on copies.
			Connection[] syncArray = new Connection[connections.Length];

			for (int i = 0; i < syncArray.Length; i++)
			{
				syncArray[i] = connections[i].Clone();
			}

			Task.Factory.StartNew(() =>
			{
				bool refreshedTemporaryAccesses = false;

				Running = true;

				try
				{
					foreach (var sync in syncArray)
					{
						if (Disabled)
						{
							break;
						}

						// Function must be executed in UI Thread, we must use closure to persist the current value through threads
						Connection connection = sync;

						// The temporary access cache is refreshed at most once per run, and only
						// when a connection lacks role rights. Validation never prompts, and
						// unapproved connections are skipped.
						if (!SecurityRoleManager.CanExecute(connection))
						{
							if (!refreshedTemporaryAccesses)
							{
								TemporaryAccessManager.RefreshCache(false);
								refreshedTemporaryAccesses = true;
							}

							if (TemporaryAccessManager.ValidateTemporaryAccess(connection, AccessRequestAction.Synchronize, userMustEnterAReason: false, showMessage: false, bypass: false) != TemporaryAccessResult.TemporaryAccessApproved)
							{
								continue;
							}
						}

						// DoSynchronize can take several time (depending on the connection)
						ConnectionEngine engine = EngineCurrencyManager.FromConnection(sync);
						string dataSourceId = engine.DataSource.ID.ToString();
						string repositoryId = engine.RepositoryID;

						// Need closure to add the connection later
						if (connection.Sync.AutomaticSync && connection.VPN.Mode != VPNMode.None)
						{
							ThreadManager.Invoke(() => VPNManager.OpenVPN(connection, null));
						}

						SyncConnectionResult result = new SyncConnectionResult(TaskResult.Started, dataSourceId, repositoryId);

						DoSynchronize(result, connection, false);
						// The returned log is ignored, so automatic runs show no result messages.
						ProcessResult(EngineCurrencyManager.FromConnection(connection), result);
					}
				}
				finally
				{
					Running = false;
				}
			});
		}

		/// <summary>
		/// Calls 1 to 30 only count. Call 31 resets the count and, if no automatic run has started
		/// since the last Reset, starts one.
		/// </summary>
		public static void Tick()
		{
			tickCount++;

			if (tickCount > 30)
			{
				tickCount = 0;

				if (!synched)
				{
					synched = true;
					SynchronizeAll();
				}
			}
		}

		/// <summary>
		/// Returns without touching the result when the connection is null, execution is disabled,
		/// a non-forced run isn't automatic, or no descriptor matches. In those cases ProcessResult
		/// gets the result only as the constructor left it.
		/// </summary>
		private static void DoSynchronize(SyncConnectionResult result, Connection connection, bool force)
		{
			if (connection == null)
			{
				return;
			}

			if (!OptionManager.Options.SynchronizerEnableExecution)
			{
				return;
			}

			if (!force)
			{
				if (!connection.Sync.AutomaticSync)
				{
					return;
				}

				// Run credentials before VPN to make sure creds are updated and have good permissions before connecting to a VPN
				CredentialTypeManager.PrepareCredentials(connection, connection.CredentialConnectionID, CredentialRepositoryDestination.Default, null, CredentialResolveMode.Standard, null, null, null);
			}

			SyncTypeDescriptor descriptor = Find(connection.Sync.SyncType, connection.Sync.ConnectionSubType);

			if (descriptor == null)
			{
				return;
			}

			// FailOnTemplateGroup is a static flag, so overlapping runs share it. The finally
			// block clears it for descriptors that set it.
			RunningSynchronizerCount++;

			try
			{
				// EC2 and other does not support templates group
				if (!descriptor.SupportTemplateGroup)
				{
					TemplateManager.FailOnTemplateGroup = true;
				}

				// Recorded before Sync, so the date marks the start time even if Sync throws.
				SetLastSynchronizationDate(connection);

				descriptor.Sync(result, connection);
			}
			finally
			{
				// Remove template setting
				if (!descriptor.SupportTemplateGroup)
				{
					TemplateManager.FailOnTemplateGroup = false;
				}

				RunningSynchronizerCount--;
			}
		}

		/// <summary>
		/// Records a local-time date only when the ID is among the current SyncConnections.
		/// </summary>
		private static void SetLastSynchronizationDate(Connection connection)
		{
			foreach (Connection syncConnection in SyncConnections)
			{
				if (syncConnection.ID != connection.ID)
				{
					continue;
				}

				if (lastSynchronizationDates.Any(c => c.Key == connection.ID))
				{
					lastSynchronizationDates.Remove(lastSynchronizationDates.FirstOrDefault(c => c.Key == connection.ID));
				}

				lastSynchronizationDates.Add(new KeyValuePair<Guid, DateTime>(connection.ID, DateTime.Now));
			}
		}

		/// <summary>
		/// Fires on the one-second timer, outside the UI thread. The threshold is minutes times 60:
		/// 5 gives 300 ticks, about five minutes. A setting of 0 makes the first tick meet the
		/// threshold, so every tick runs a sync. Turning the option off resets the count.
		/// </summary>
		private static void TimerForceRefresh_Tick(object sender, EventArgs e)
		{
			if (!OptionManager.Options.SynchronizerForceAutomaticRefresh)
			{
				forceRefreshTickCount = 0;
				return;
			}

			forceRefreshTickCount++;
			if (forceRefreshTickCount >= OptionManager.Options.SynchronizerAutomaticRefreshTimer * 60)
			{
				forceRefreshTickCount = 0;
				SynchronizeAll();
			}
		}

		/// <summary>
		/// Called once, from the static constructor, so the timer starts counting on first use of
		/// the class.
		/// </summary>
		private static void Load()
		{
			TimerForceRefresh = new System.Timers.Timer();
			TimerForceRefresh.Interval = 1000;
			TimerForceRefresh.Elapsed += TimerForceRefresh_Tick;
			TimerForceRefresh.Start();

			descriptors.Add(new EC2SyncDescriptor());
		}

		#endregion
	}
}
