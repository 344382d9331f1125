/*
 * Keeps a static registry of VPN type descriptors and their openers, built once in the static
 * constructor, and routes open, close, lookup and inheritance queries through it by matching
 * application and subtype. OpenVPN checks execute rights on the entry and on any linked session,
 * gateway, link or credential entry. It then asks the matching opener to open, records group
 * reference counts and can start a per-connection auto-close timer. CloseVPN lowers the shared
 * group count and only closes through the opener when the last user leaves or a forced close is
 * asked for; it then disposes matching timers and may go back online. The group list and the timer
 * list are shared static state, used by both paths and by the timer callbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.Utils;
using global::RemoteDesktopManager.AddOn;
using VpnMode = Daldevel.RemoteDesktopManager.VPNMode;
using VpnApplication = Daldevel.RemoteDesktopManager.VPNApplication;
using VpnConnectionWaitType = Daldevel.RemoteDesktopManager.VPNConnectionWaitType;
using Timer = System.Timers.Timer;

namespace Daldevel.RemoteDesktopManager.Managers;

public static class VPNManager
{
	/// <summary>
	/// Per-connection countdown that ticks once a minute and, once CloseConnectionAfterTime minutes
	/// have passed, asks the user whether to close the VPN.
	/// </summary>
	private sealed class VPNAutoCloseTimerInfo
	{
		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread. Clear sets this field to
		/// null, after which Start does nothing.
		/// </summary>
		private Timer timer = new Timer();

		public int MinutesElapsed { get; set; }

		public Connection VPNConnection { get; private set; }

		/// <summary>
		/// The timer is created disabled with a 60000 ms interval, so nothing happens until Start
		/// is called, and each tick counts as one minute.
		/// </summary>
		public VPNAutoCloseTimerInfo(Connection connection)
		{
			timer.Elapsed += VPNAutoCloseTimerInfo_Tick;
			timer.Interval = 60000.0;
			timer.Enabled = false;
			VPNConnection = connection;
		}

		/// <summary>
		/// Stops and disposes the timer and drops the connection reference. Each caller in this
		/// class removes the instance from vpnAutoCloseTimerInfoList first.
		/// </summary>
		public void Clear()
		{
			timer.Enabled = false;
			timer.Dispose();
			timer = null;
			VPNConnection = null;
		}

		public void Start()
		{
			if (timer != null)
			{
				timer.Enabled = true;
			}
		}

		/// <summary>
		/// Earlier ticks only count minutes. Example: with CloseConnectionAfterTime = 30, the 30th
		/// tick sees MinutesElapsed = 30 and shows the prompt.
		/// </summary>
		private void VPNAutoCloseTimerInfo_Tick(object sender, EventArgs eventArgs)
		{
			MinutesElapsed++;
			if (VPNConnection.VPN.CloseConnectionAfterTime <= MinutesElapsed)
			{
				// The timer is disabled before the modal prompt, so no further ticks pile up while
				// the user decides.
				timer.Enabled = false;
				try
				{
					DialogResult dialogResult = UIService.ShowVPNAutocloseConfirmation(VPNConnection);
					switch (dialogResult)
					{
					// OK closes with forceClose, so a group reference count cannot keep the VPN
					// open. CloseVPN then removes and clears this instance.
					case DialogResult.OK:
						CloseVPN(VPNConnection, forceClose: true);
						break;
					// None restarts the countdown from zero, so the prompt returns after another
					// full period.
					case DialogResult.None:
						MinutesElapsed = 0;
						timer.Enabled = true;
						break;
					// Cancel stops auto-close for this connection permanently and leaves the VPN
					// open.
					case DialogResult.Cancel:
						vpnAutoCloseTimerInfoList.Remove(this);
						Clear();
						break;
					}
				}
				catch (Exception ex)
				{
					// Errors from the prompt or the close are logged silently at debug level, so a
					// failing tick does not propagate out of the timer callback.
					LogManager.LogSilentError(ex, logAsDebug: true);
				}
			}
		}
	}

	/// <summary>
	/// Reference count for VPNs that share a VPNGroupName. The first open of a group creates it
	/// with Count 1 and keeps its VpnResult, and later users reuse that result.
	/// </summary>
	private sealed class VPNGroupInfo
	{
		public int Count { get; set; }

		public string Name { get; private set; }

		public VpnResult VpnResult { get; private set; }

		public VPNGroupInfo(string name, VpnResult vpnResult)
		{
			Name = name;
			Count = 1;
			VpnResult = vpnResult;
		}
	}

	/// <summary>
	/// Descriptors in registration order. Find returns the first match, so an earlier registration
	/// with the same application and subtype wins.
	/// </summary>
	private static readonly List<VPNTypeDescriptor> descriptors;

	/// <summary>
	/// Openers created by descriptors in RegisterDescriptor. A descriptor whose CreateOpener
	/// returns null has no opener here, so FindOpener fails for its type.
	/// </summary>
	private static readonly List<VPNOpener> openers;

	/// <summary>
	/// Live auto-close timers. CloseVPN removes them by matching connection ID, and a timer removes
	/// itself on Cancel.
	/// </summary>
	private static readonly List<VPNAutoCloseTimerInfo> vpnAutoCloseTimerInfoList;

	/// <summary>
	/// Groups currently open, searched by exact name through GetVpnGroupInfo.
	/// </summary>
	private static readonly List<VPNGroupInfo> vpnGroupInfos;

	/// <summary>
	/// Nesting depth of BeginUpdate/EndUpdate calls, clamped at zero by EndUpdate.
	/// </summary>
	private static int beginUpdate;

	private static List<KeyValuePair<Guid, Connection>> openedVpnConnectionsWithLinkedDataSourceIDs;

	private static List<Guid> vpnOpenedOnFirstConnectDataSourceIDs;

	/// <summary>
	/// Returns a new array, so callers cannot alter the registry through it.
	/// </summary>
	public static VPNTypeDescriptor[] Descriptors => descriptors.ToArray();

	public static List<KeyValuePair<Guid, Connection>> OpenedVpnConnectionsWithLinkedDataSourceIDs
	{
		get
		{
			return openedVpnConnectionsWithLinkedDataSourceIDs;
		}
		set
		{
			openedVpnConnectionsWithLinkedDataSourceIDs = value;
		}
	}

	public static List<Guid> VpnOpenedOnFirstConnectDataSourceIDs
	{
		get
		{
			return vpnOpenedOnFirstConnectDataSourceIDs;
		}
		set
		{
			vpnOpenedOnFirstConnectDataSourceIDs = value;
		}
	}

	/// <summary>
	/// The lists are created before any registration because RegisterDescriptor writes into
	/// descriptors and openers. The registration order decides which descriptor Find returns when
	/// two share an application and subtype.
	/// </summary>
	static VPNManager()
	{
		descriptors = new List<VPNTypeDescriptor>();
		openers = new List<VPNOpener>();
		vpnAutoCloseTimerInfoList = new List<VPNAutoCloseTimerInfo>();
		vpnGroupInfos = new List<VPNGroupInfo>();
		openedVpnConnectionsWithLinkedDataSourceIDs = new List<KeyValuePair<Guid, Connection>>();
		vpnOpenedOnFirstConnectDataSourceIDs = new List<Guid>();
		RegisterDescriptor(new ExistingSessionVPNTypeDescriptor());
		RegisterDescriptor(new ExistingGatewayVPNTypeDescriptor());
		RegisterDescriptor(new JumpHostVPNTypeDescriptor());
		RegisterDescriptor(new ExistingSSHVPNTypeDescriptor());
		RegisterDescriptor(new ExistingProxyTunnelVPNTypeDescriptor());
		RegisterDescriptor(new MicrosoftVPNTypeDescriptor());
		RegisterDescriptor(new CustomVPNTypeDescriptor());
		RegisterDescriptor(new CiscoVPNTypeDescriptor());
		RegisterDescriptor(new CiscoAnyConnectVPNTypeDescriptor());
		RegisterDescriptor(new SonicWallVPNTypeDescriptor());
		RegisterDescriptor(new AppleVPNTypeDescriptor());
		RegisterDescriptor(new NativeSshVPNTypeDescriptor());
		RegisterDescriptor(new ProxyTunnelVPNTypeDescriptor());
		RegisterDescriptor(new VPNLinkTypeDescriptor());
		RegisterDescriptor(new DaldevelGatewayVPNTypeDescriptor());
		RegisterDescriptor(new ExistingDaldevelGatewayTunnelVPNTypeDescriptor());
		RegisterDescriptor(new OpenVPNVPNTypeDescriptor());
		RegisterDescriptor(new FortiClientVPNTypeDescriptor());
		RegisterDescriptor(new F5VPNTypeDescriptor());
		RegisterDescriptor(new PulseSecureVPNTypeDescriptor());
		RegisterDescriptor(new WireGuardVPNTypeDescriptor());
	}

	/// <summary>
	/// Returns null when the connection is null, has no group name, or its group is not open.
	/// Otherwise it raises the group's count and returns the result stored when the group was first
	/// opened.
	/// </summary>
	public static VpnResult AddVPNGroupInfoAfterPing(Connection connection)
	{
		if (connection == null || string.IsNullOrEmpty(connection.VPN.VPNGroupName))
		{
			return null;
		}
		VPNGroupInfo vpnGroupInfo = GetVpnGroupInfo(connection.VPN.VPNGroupName);
		if (vpnGroupInfo == null)
		{
			return null;
		}
		vpnGroupInfo.Count++;
		return vpnGroupInfo.VpnResult;
	}

	/// <summary>
	/// Checks every inherited group and assigns the cloned VPN settings of each group whose mode is
	/// neither None nor Private. Later groups overwrite earlier ones, so the last qualifying group
	/// in the array wins.
	/// </summary>
	public static void ApplyInheritedVPN(Connection connection)
	{
		Connection[] inheritedGroups = GroupConnectionTypeManager.GetInheritedGroups(connection);
		foreach (Connection group in inheritedGroups)
		{
			if (group.VPN.Mode != VpnMode.None && group.VPN.Mode != VpnMode.Private)
			{
				connection.VPN = group.VPN.Clone();
			}
		}
	}

	public static void BeginUpdate()
	{
		beginUpdate++;
	}

	/// <summary>
	/// With a group name, a non-forced close only lowers the group count while more than one user
	/// remains, and returns true without touching the opener. Example: Count 3 becomes 2 and the
	/// VPN stays up. It also returns true when the group is not tracked and the close is not
	/// forced.
	/// </summary>
	public static bool CloseVPN(Connection connection, bool forceClose = false)
	{
		if (connection == null)
		{
			return false;
		}
		VPNConnection vpn = connection.VPN;
		if (!string.IsNullOrEmpty(vpn.VPNGroupName))
		{
			VPNGroupInfo vpnGroupInfo = GetVpnGroupInfo(vpn.VPNGroupName);
			if (vpnGroupInfo == null && !forceClose)
			{
				return true;
			}
			if (vpnGroupInfo != null && vpnGroupInfo.Count > 1 && !forceClose)
			{
				vpnGroupInfo.Count--;
				return true;
			}
			// Reached on the last user or on a forced close. The group entry is dropped before the
			// real close.
			vpnGroupInfos.Remove(vpnGroupInfo);
		}
		VPNOpener opener = FindOpener(vpn.Application, vpn.ApplicationSubType);
		if (opener == null)
		{
			return false;
		}
		BeforeVpnClose(connection);
		bool closed = opener.Close(vpn.VPNName, connection);
		if (closed)
		{
			LogManager.LogVPNClosed(connection, connection);
			// Iterates backwards because matching entries are removed from the list inside the
			// loop.
			for (int i = vpnAutoCloseTimerInfoList.Count - 1; i >= 0; i--)
			{
				VPNAutoCloseTimerInfo timerInfo = vpnAutoCloseTimerInfoList[i];
				if (timerInfo.VPNConnection.ID == connection.ID)
				{
					vpnAutoCloseTimerInfoList.Remove(timerInfo);
					timerInfo.Clear();
				}
			}
			if (OfflineManager.IsOffline && vpn.GoOnlineOnDisconnect)
			{
				// Going back online is delayed by GoOnlineOnDisconnectDelay seconds in a task
				// continuation. Example: 5 gives a 5000 ms delay.
				Task.Delay(vpn.GoOnlineOnDisconnectDelay * 1000).ContinueWith(delegate
				{
					OfflineManager.GoOnline();
				});
			}
			AfterVpnClose(connection);
		}
		return closed;
	}

	/// <summary>
	/// Uses the same group logic as the Connection overload, but driven by a VpnResult. The opener
	/// is looked up first, and group handling is skipped when the result has no VPNConnection.
	/// Timers are matched on the result's Owner ID, and going online happens at once rather than
	/// after a delay.
	/// </summary>
	public static bool CloseVPN(VpnResult vpnResult, bool forceClose = false)
	{
		VPNOpener opener = FindOpener(vpnResult.Application, vpnResult.ApplicationSubType);
		if (opener == null)
		{
			return false;
		}
		Connection vpnConnection = vpnResult.VPNConnection;
		if (vpnConnection != null && !string.IsNullOrEmpty(vpnConnection.VPN.VPNGroupName))
		{
			VPNGroupInfo vpnGroupInfo = GetVpnGroupInfo(vpnConnection.VPN.VPNGroupName);
			if (vpnGroupInfo == null && !forceClose)
			{
				return true;
			}
			if (vpnGroupInfo != null && vpnGroupInfo.Count > 1 && !forceClose)
			{
				vpnGroupInfo.Count--;
				return true;
			}
			vpnGroupInfos.Remove(vpnGroupInfo);
		}
		BeforeVpnClose(vpnConnection);
		bool closed = opener.Close(vpnResult.Name, vpnConnection);
		if (closed)
		{
			LogManager.LogVPNClosed(vpnResult.Owner, vpnConnection);
			for (int i = vpnAutoCloseTimerInfoList.Count - 1; i >= 0; i--)
			{
				VPNAutoCloseTimerInfo timerInfo = vpnAutoCloseTimerInfoList[i];
				if (vpnConnection != null && timerInfo.VPNConnection.ID == vpnResult.Owner.ID)
				{
					vpnAutoCloseTimerInfoList.Remove(timerInfo);
					timerInfo.Clear();
				}
			}
			if (OfflineManager.IsOffline && vpnConnection != null && vpnConnection.VPN.GoOnlineOnDisconnect)
			{
				OfflineManager.GoOnline();
			}
		}
		AfterVpnClose(vpnConnection);
		return closed;
	}

	/// <summary>
	/// The decrement is clamped, so unbalanced EndUpdate calls never leave the counter negative.
	/// </summary>
	public static void EndUpdate()
	{
		beginUpdate--;
		if (beginUpdate < 1)
		{
			beginUpdate = 0;
		}
	}

	/// <summary>
	/// Linear search. Null and empty subtypes compare equal through NullToEmpty, so a descriptor
	/// with no subtype matches a request passing either null or "".
	/// </summary>
	public static VPNTypeDescriptor Find(VpnApplication vpnApplication, string applicationSubType)
	{
		foreach (VPNTypeDescriptor descriptor in descriptors)
		{
			if (descriptor.Application == vpnApplication && StringUtils.NullToEmpty(descriptor.ApplicationSubType) == StringUtils.NullToEmpty(applicationSubType))
			{
				return descriptor;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns distinct non-empty group names in first-seen order, and an empty array for null or
	/// empty input. Example: names A, "", B, A give [A, B].
	/// </summary>
	public static string[] GetAllVPNGroupName(Connection[] connections)
	{
		if (ArrayUtils.IsNullOrEmpty(connections))
		{
			return new string[0];
		}
		List<string> list = new List<string>();
		foreach (Connection connection in connections)
		{
			string vpnGroupName = connection.VPN.VPNGroupName;
			if (!string.IsNullOrEmpty(vpnGroupName) && !list.Exists((string s) => s == vpnGroupName))
			{
				list.Add(vpnGroupName);
			}
		}
		return list.ToArray();
	}

	/// <summary>
	/// A connection with UseSSHGateway off reports None, whatever SSHGatewayMode holds.
	/// </summary>
	public static SSHGatewayMode GetCurrentSSHGatewayMode(Connection connection)
	{
		if (!connection.Terminal.UseSSHGateway)
		{
			return SSHGatewayMode.None;
		}
		return connection.Terminal.SSHGatewayMode;
	}

	/// <summary>
	/// Walks the inherited groups from the last element backward. It returns the first descriptor
	/// matching a group that sets its own application and is not Private, and falls back to a new
	/// MicrosoftVPNTypeDescriptor. Subtypes are compared with == here, so null and "" differ,
	/// unlike in Find.
	/// </summary>
	public static VPNTypeDescriptor GetInheritedVPNDescriptor(Connection connection, bool isApplicationInherited, bool isConnectModeInherited, VPNTypeDescriptor originalTypeDescriptor)
	{
		if (!isApplicationInherited && !isConnectModeInherited)
		{
			return originalTypeDescriptor;
		}
		MicrosoftVPNTypeDescriptor defaultDescriptor = new MicrosoftVPNTypeDescriptor();
		Connection[] inheritedGroups = GroupConnectionTypeManager.GetInheritedGroups(connection);
		for (int i = inheritedGroups.Length - 1; i > -1; i--)
		{
			Connection group = inheritedGroups[i];
			// Null groups are skipped. For a group entry, groups whose Group equals the entry's
			// own Group are skipped too, so a group is not resolved against itself.
			if (group == null || (connection.ConnectionType == ConnectionType.Group && group.Group == connection.Group))
			{
				continue;
			}
			if (group.VPN.Application != VpnApplication.Inherited && group.VPN.Mode != VpnMode.Private)
			{
				VPNTypeDescriptor[] descriptors = Descriptors;
				foreach (VPNTypeDescriptor descriptor in descriptors)
				{
					if (descriptor.Application == group.VPN.Application && descriptor.ApplicationSubType == group.VPN.ApplicationSubType)
					{
						return descriptor;
					}
				}
			}
		}
		return defaultDescriptor;
	}

	/// <summary>
	/// Returns the entry that the VPN settings point at, choosing the ID field by application. The
	/// engine defaults to the one that owns the connection.
	/// </summary>
	public static Connection GetInheritedVPNConnection(Connection connection, Connection[] inheritedGroups = null, ConnectionEngine engine = null)
	{
		if (connection == null)
		{
			return null;
		}
		if (engine == null)
		{
			engine = EngineCurrencyManager.FromConnection(connection);
		}
		switch (connection.VPN.Application)
		{
		case VpnApplication.ExistingSession:
		case VpnApplication.ExistingSSH:
		case VpnApplication.ExistingProxyTunnel:
		case VpnApplication.JumpHost:
			return engine.FindConnection(connection.VPN.ExistingSessionID);
		case VpnApplication.ExistingGateway:
			return engine.FindConnection(connection.VPN.ExistingGatewayID);
		case VpnApplication.VPNLink:
			return engine.FindConnection(connection.VPN.VPNLinkWindowsID);
		// Scans the groups from the last element backward and skips those that are themselves
		// Inherited. The first group with any other application decides: a linking application
		// resolves its ID, and any other application returns null.
		case VpnApplication.Inherited:
			if (inheritedGroups == null)
			{
				inheritedGroups = GroupConnectionTypeManager.GetInheritedGroups(connection);
			}
			for (int i = inheritedGroups.Length - 1; i >= 0; i--)
			{
				Connection group = inheritedGroups[i];
				switch (group.VPN.Application)
				{
				case VpnApplication.Inherited:
					break;
				case VpnApplication.VPNLink:
					return engine.FindConnection(group.VPN.VPNLinkWindowsID);
				case VpnApplication.ExistingGateway:
					return engine.FindConnection(group.VPN.ExistingGatewayID);
				case VpnApplication.ExistingSession:
				case VpnApplication.ExistingSSH:
				case VpnApplication.ExistingProxyTunnel:
				case VpnApplication.JumpHost:
					return engine.FindConnection(group.VPN.ExistingSessionID);
				default:
					return null;
				}
			}
			return null;
		default:
			return null;
		}
	}

	/// <summary>
	/// One fixed ID value returns null. Another makes the method walk the inherited groups from the
	/// last backward and use the first group whose ID differs from that value. Any other value is
	/// looked up directly in the engine.
	/// </summary>
	public static Connection GetInheritedVPNCredentialConnection(Connection connection, Connection[] inheritedGroups = null, ConnectionEngine engine = null)
	{
		if (connection == null)
		{
			return null;
		}
		if (engine == null)
		{
			engine = EngineCurrencyManager.FromConnection(connection);
		}
		switch (connection.VPN.VPNCredentialConnectionID)
		{
		case "0C0C8D0A-CE6D-40E7-84D0-343D488E2DBA":
			return null;
		case "1310CF82-6FAB-4B7A-9EEA-3E2E451CA2CF":
			if (inheritedGroups == null)
			{
				inheritedGroups = GroupConnectionTypeManager.GetInheritedGroups(connection, true, engine);
			}
			for (int i = inheritedGroups.Length - 1; i >= 0; i--)
			{
				Connection group = inheritedGroups[i];
				if (group.VPN.VPNCredentialConnectionID != "1310CF82-6FAB-4B7A-9EEA-3E2E451CA2CF")
				{
					return engine.FindConnection(group.VPN.VPNCredentialConnectionID);
				}
			}
			return null;
		default:
			return engine.FindConnection(connection.VPN.VPNCredentialConnectionID);
		}
	}

	/// <summary>
	/// Private is treated as unset here. The connection's own mode is returned unless it is
	/// Private; otherwise the nearest group from the end with a non-Private mode decides, and
	/// Private is returned if every group is Private.
	/// </summary>
	public static VpnMode GetInheritedVPNMode(Connection connection)
	{
		if (connection.VPN.Mode != VpnMode.Private)
		{
			return connection.VPN.Mode;
		}
		Connection[] inheritedGroups = GroupConnectionTypeManager.GetInheritedGroups(connection);
		for (int i = inheritedGroups.Length - 1; i >= 0; i--)
		{
			Connection group = inheritedGroups[i];
			if (group.VPN.Mode != VpnMode.Private)
			{
				return group.VPN.Mode;
			}
		}
		return connection.VPN.Mode;
	}

	/// <summary>
	/// Collects opened connections from every descriptor, skipping null or empty results.
	/// </summary>
	public static OpenedConnection[] GetOpenedConnections()
	{
		List<OpenedConnection> list = new List<OpenedConnection>();
		foreach (VPNTypeDescriptor descriptor in descriptors)
		{
			OpenedConnection[] openedConnections = descriptor.GetOpenedConnections();
			if (!ArrayUtils.IsNullOrEmpty(openedConnections))
			{
				list.AddRange(openedConnections);
			}
		}
		return list.ToArray();
	}

	/// <summary>
	/// A type is excluded when either the user options or the current data source settings exclude
	/// its TypeID. Missing data source settings count as not excluded.
	/// </summary>
	public static bool IsExcludedType(VPNTypeDescriptor descriptor)
	{
		if (OptionManager.Options.IsExludedType(descriptor.TypeID))
		{
			return true;
		}
		if (ConnectionManager.DataSourceSettings != null && ConnectionManager.DataSourceSettings.IsExcludedType(descriptor.TypeID))
		{
			return true;
		}
		return false;
	}

	public static bool IsLinkableVPN(Connection connection, VpnApplication? application = null)
	{
		if (connection == null)
		{
			return false;
		}
		if (ConnectionTypeManager.SupportLinkableVPN(connection, application))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns false when no descriptor matches the connection's application and subtype.
	/// </summary>
	public static bool IsOpened(Connection connection)
	{
		VPNTypeDescriptor descriptor = Find(connection.VPN.Application, connection.VPN.ApplicationSubType);
		return descriptor?.IsOpened(connection) ?? false;
	}

	public static bool IsSupported(VPNConnection connection)
	{
		VPNTypeDescriptor descriptor = Find(connection.Application, connection.ApplicationSubType);
		return descriptor != null && SupportService.IsSupported(descriptor);
	}

	public static bool IsSupported(VpnApplication type, string subType)
	{
		VPNTypeDescriptor descriptor = Find(type, subType);
		return descriptor != null && SupportService.IsSupported(descriptor);
	}

	/// <summary>
	/// Returns null on any refusal, on a missing opener, or for a null connection. The entry's own
	/// permission is checked before credentials are prepared. All linked-entry checks finish before
	/// the opener runs, so a denied link leaves no VPN opened.
	/// </summary>
	public static VpnResult OpenVPN(Connection connection, OpenConnectionParameter parameter = null)
	{
		if (connection == null)
		{
			return null;
		}
		VPNConnection vpn = connection.VPN;
		// ValidateTemporaryAccess not returning Approved means no temporary grant. The open is refused
		// only when both the role check and the temporary grant fail.
		if (!SecurityRoleManager.CanExecute(connection) && TemporaryAccessManager.ValidateTemporaryAccess(connection, AccessRequestAction.Execute) != TemporaryAccessResult.Approved)
		{
			LogManager.LogDebug("OpenVPN: Need execute permission the entry");
			UIManager.ShowErrorMessage(MsgResources.UnableToExecuteAction);
			return null;
		}
		CredentialTypeManager.PrepareCredentials(connection, connection.VPN.VPNCredentialConnectionID, CredentialRepositoryDestination.VpnCredentialConnection, connection.VPN.PrivateVaultSearchString);
		if (!string.IsNullOrEmpty(vpn.ExistingSessionID))
		{
			Connection linkedSession = EngineCurrencyManager.CurrentUIEngine.FindConnection(vpn.ExistingSessionID);
			// The linked session passes if the user may execute it in the current UI engine, holds
			// an approved temporary grant for it, or may execute the same ID in the global engine.
			if (!SecurityRoleManager.CanExecute(linkedSession) && TemporaryAccessManager.ValidateTemporaryAccess(linkedSession, AccessRequestAction.Execute) != TemporaryAccessResult.Approved && !SecurityRoleManager.CanExecute(EngineCurrencyManager.GlobalEngine.FindConnection(vpn.ExistingSessionID)))
			{
				LogManager.LogDebug("OpenVPN: Need execute permission on linked entry");
				UIManager.ShowErrorMessage(MsgResources.UnableToExecuteAction);
				return null;
			}
		}
		// The gateway check has no temporary-grant path: only role rights in the UI engine or the
		// global engine count.
		if (!string.IsNullOrEmpty(vpn.ExistingGatewayID) && !SecurityRoleManager.CanExecute(EngineCurrencyManager.CurrentUIEngine.FindConnection(vpn.ExistingGatewayID)) && !SecurityRoleManager.CanExecute(EngineCurrencyManager.GlobalEngine.FindConnection(vpn.ExistingGatewayID)))
		{
			LogManager.LogDebug("OpenVPN: Need execute permission on linked gateway");
			UIManager.ShowErrorMessage(MsgResources.UnableToExecuteAction);
			return null;
		}
		string vpnLinkId = vpn.VPNLinkLinuxID;
		if (!string.IsNullOrEmpty(vpnLinkId))
		{
			Connection linkedEntry = EngineCurrencyManager.CurrentUIEngine.FindConnection(vpnLinkId);
			if (!SecurityRoleManager.CanExecute(linkedEntry) && TemporaryAccessManager.ValidateTemporaryAccess(linkedEntry, AccessRequestAction.Execute) != TemporaryAccessResult.Approved && !SecurityRoleManager.CanExecute(EngineCurrencyManager.GlobalEngine.FindConnection(vpnLinkId)))
			{
				LogManager.LogDebug("OpenVPN: Need execute permission on linked entry");
				UIManager.ShowErrorMessage(MsgResources.UnableToExecuteAction);
				return null;
			}
		}
		// The credential entry is looked up in the UI engine first, then in the global engine, and
		// an entry found in neither is not checked. This refusal returns null without showing an
		// error message.
		Connection credentialEntry = EngineCurrencyManager.CurrentUIEngine.FindConnection(vpn.VPNCredentialConnectionID) ?? EngineCurrencyManager.GlobalEngine.FindConnection(vpn.VPNCredentialConnectionID);
		if (!string.IsNullOrEmpty(vpn.VPNCredentialConnectionID) && credentialEntry != null && !SecurityRoleManager.CanExecute(credentialEntry))
		{
			LogManager.LogDebug("OpenVPN: Need execute permission on linked credential");
			return null;
		}
		LogManager.LogDebug("OpenVPN: Finding Opener");
		VPNOpener opener = FindOpener(vpn.Application, vpn.ApplicationSubType);
		if (opener == null)
		{
			LogManager.LogDebug("OpenVPN: Opener is Null");
			return null;
		}
		LogManager.LogDebug("OpenVPN: Preparing Dynamic Port");
		DefaultBoolean forceLocalHost = DefaultBoolean.False;
		// The dynamic port is chosen and written into the connection before Open is called.
		int dynamicPort = PrepareDynamicPort(connection, vpn, ref forceLocalHost);
		LogManager.LogDebug("OpenVPN: vpnOpener.Open");
		VpnResult vpnResult = opener.Open(connection, parameter);
		if (vpnResult != null)
		{
			LogManager.LogDebug("OpenVPN: Result is Not Null");
			// A result that did not open, or one that is already Ready, returns at once. It skips
			// going offline, group tracking, the timer and the dynamic-port fields. Example:
			// Opened true with Ready true returns the result with DynamicPort unset.
			if (!vpnResult.Opened || vpnResult.Ready)
			{
				LogManager.LogDebug("OpenVPN: Result is not opened or is ready");
				return vpnResult;
			}
			if (vpn.GoOfflineOnConnect)
			{
				LogManager.LogDebug("OpenVPN: Going offline on connect");
				OfflineManager.GoOffline(EngineCurrencyManager.DataSourceEngine, ignoreExceptions: true);
				LogManager.LogDebug("OpenVPN: Gone offline");
			}
			LogManager.LogVPNOpened(connection, vpnResult.Name);
			if (!string.IsNullOrEmpty(vpn.VPNGroupName))
			{
				AddVpnGroupInfo(connection, vpnResult);
			}
			LogManager.LogDebug("OpenVPN: Calling AfterVPNOpen");
			AfterVpnOpen(connection, vpnResult.VPNConnection);
			// A timer is created only for a positive minute count, and each successful open adds a
			// new timer.
			if (vpn.CloseConnectionAfterTime > 0)
			{
				VPNAutoCloseTimerInfo timerInfo = new VPNAutoCloseTimerInfo(connection);
				vpnAutoCloseTimerInfoList.Add(timerInfo);
				timerInfo.Start();
			}
			vpnResult.DynamicPort = dynamicPort;
			vpnResult.ForceLocalhost = forceLocalHost;
		}
		LogManager.LogDebug("OpenVPN: Returning result");
		return vpnResult;
	}

	/// <summary>
	/// Wraps the add-on in a descriptor and registers it after the built-ins, so Find prefers a
	/// built-in with the same application and subtype. A null add-on or an empty AddOnID returns
	/// null and registers nothing.
	/// </summary>
	public static AddOnVPNTypeDescriptor RegisterAddOn(IVPNAddOn vpnAddOn, bool isAddOn)
	{
		if (vpnAddOn == null || vpnAddOn.AddOnID == Guid.Empty)
		{
			return null;
		}
		AddOnVPNTypeDescriptor addOnVPNTypeDescriptor = new AddOnVPNTypeDescriptor(vpnAddOn);
		addOnVPNTypeDescriptor.IsAddOn = isAddOn;
		RegisterDescriptor(addOnVPNTypeDescriptor);
		return addOnVPNTypeDescriptor;
	}

	/// <summary>
	/// Takes milliseconds and passes whole seconds. Example: 2500 becomes 2.
	/// </summary>
	public static void ShowWaitVPN(int waitTime, string customMessage = null)
	{
		UIService.ShowWaitingForVPN(waitTime / 1000, customMessage);
	}

	/// <summary>
	/// An undefined enum value turns the gateway off with mode Closed. None also stores Closed,
	/// with UseSSHGateway false, so GetCurrentSSHGatewayMode reads back None.
	/// </summary>
	public static void SetCurrentSSHGatewayMode(Connection connection, SSHGatewayMode value)
	{
		if (!Enum.IsDefined(typeof(SSHGatewayMode), value))
		{
			connection.Terminal.UseSSHGateway = false;
			connection.Terminal.SSHGatewayMode = SSHGatewayMode.Closed;
		}
		else
		{
			connection.Terminal.UseSSHGateway = value != SSHGatewayMode.None;
			connection.Terminal.SSHGatewayMode = ((value == SSHGatewayMode.None) ? SSHGatewayMode.Closed : value);
		}
	}

	public static bool SupportCredentials(VpnApplication vpnApplication, string applicationSubType)
	{
		VPNTypeDescriptor descriptor = Find(vpnApplication, applicationSubType);
		if (descriptor == null)
		{
			return false;
		}
		return descriptor.SupportCredentials;
	}

	/// <summary>
	/// Starts from the connection's own ping parameters and overrides host and port with the VPN's
	/// custom ping settings. A custom port also switches the ping to a socket check, and the packet
	/// count always comes from the options.
	/// </summary>
	public static IsOnlineParameter ToVPNIsOnlineParameter(Connection connection)
	{
		if (connection == null)
		{
			return null;
		}
		IsOnlineParameter isOnlineParameter = connection.ToIsOnlineParameter();
		if (!string.IsNullOrEmpty(connection.VPN.PingCustomHost))
		{
			isOnlineParameter.Host = connection.VPN.PingCustomHost;
		}
		if (connection.VPN.PingCustomPort > 0)
		{
			isOnlineParameter.Port = connection.VPN.PingCustomPort;
			isOnlineParameter.Method = PingConnectionMethod.Socket;
		}
		isOnlineParameter.PacketCount = OptionManager.Options.IsOnlineVPNPacketCount;
		return isOnlineParameter;
	}

	/// <summary>
	/// The first open of a group stores its result with Count 1, and later opens only raise the
	/// count.
	/// </summary>
	private static void AddVpnGroupInfo(Connection connection, VpnResult vpnResult)
	{
		string vpnGroupName = connection.VPN.VPNGroupName;
		VPNGroupInfo vpnGroupInfo = GetVpnGroupInfo(vpnGroupName);
		if (vpnGroupInfo == null)
		{
			vpnGroupInfos.Add(new VPNGroupInfo(vpnGroupName, vpnResult));
		}
		else
		{
			vpnGroupInfo.Count++;
		}
	}

	private static void AfterVpnClose(Connection vpnConnection)
	{
	}

	private static void AfterVpnOpen(Connection connection, Connection openedVpnConnection)
	{
		if (connection == null)
		{
			return;
		}
		VPNConnection vpn = connection.VPN;
		if (vpn.EnableAutoDetectIsOnlineVPN == DefaultBoolean.True || vpn.Mode is VpnMode.DefaultInternet or VpnMode.Proxy or VpnMode.AutoDetect)
		{
			ToVPNIsOnlineParameter(connection);
		}
		// Waits only when the wait type includes Online. Gateway and jump-host applications return
		// without waiting, as do existing-session types whose opened entry is itself a VPN type.
		if (vpn.VPNConnectionWaitType == VpnConnectionWaitType.Online || vpn.VPNConnectionWaitType == VpnConnectionWaitType.OnlineAndTimer)
		{
			switch (vpn.Application)
			{
			case VpnApplication.ExistingGateway:
			case VpnApplication.ExistingDaldevelGatewayTunnel:
			case VpnApplication.DaldevelGateway:
			case VpnApplication.JumpHost:
				return;
			}
			if ((vpn.Application == VpnApplication.ExistingSession || vpn.Application == VpnApplication.ExistingSSH || vpn.Application == VpnApplication.ExistingProxyTunnel) && ConnectionDefinitionManager.IsVPNType(openedVpnConnection))
			{
				return;
			}
			// The wait is 500 ms plus seconds taken from the connection, or from the options when
			// the connection holds -1; values below -1 add nothing. Example: 3 gives 3500 ms, and
			// 0 gives 500 ms.
			int waitMilliseconds = 500;
			if (vpn.ExistingSessionWaitTime > -1)
			{
				if (vpn.ExistingSessionWaitTime > 0)
				{
					waitMilliseconds += vpn.ExistingSessionWaitTime * 1000;
				}
			}
			else if (vpn.ExistingSessionWaitTime == -1 && OptionManager.Options.VPNExistingSessionWaitTime > 0)
			{
				waitMilliseconds += OptionManager.Options.VPNExistingSessionWaitTime * 1000;
			}
			// Waits over one second show the waiting dialog, and shorter ones only sleep.
			if (waitMilliseconds > 1000)
			{
				ShowWaitVPN(waitMilliseconds, vpn.WaitVPNCustomMessage);
			}
			else
			{
				UIService.Sleep(waitMilliseconds);
			}
		}
	}

	private static void BeforeVpnClose(Connection vpnConnection)
	{
	}

	private static void BeforeVpnOpen(VPNConnection vpnConnection)
	{
	}

	/// <summary>
	/// Matches the same way as Find, but over the openers, and skips null entries.
	/// </summary>
	private static VPNOpener FindOpener(VpnApplication vpnApplication, string applicationSubType)
	{
		foreach (VPNOpener opener in openers)
		{
			if (opener != null && opener.Application == vpnApplication && StringUtils.NullToEmpty(opener.ApplicationSubType) == StringUtils.NullToEmpty(applicationSubType))
			{
				return opener;
			}
		}
		return null;
	}

	/// <summary>
	/// Exact, case-sensitive name match, returning null when no group has that name.
	/// </summary>
	private static VPNGroupInfo GetVpnGroupInfo(string vpnGroupName)
	{
		foreach (VPNGroupInfo vpnGroupInfo in vpnGroupInfos)
		{
			if (vpnGroupInfo.Name == vpnGroupName)
			{
				return vpnGroupInfo;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns -1 when dynamic ports are off, when the descriptor does not support them, or when
	/// RandomPort gives no positive port. Otherwise the port is written through the VPN descriptor
	/// and, if the connection type has a descriptor, into its host port. forceLocalHost becomes
	/// True when the connection says True, or says None while the options say True.
	/// </summary>
	private static int PrepareDynamicPort(Connection connection, VPNConnection vpnConnection, ref DefaultBoolean forceLocalHost)
	{
		if (!connection.VPN.UseDynamicPort)
		{
			return -1;
		}
		VPNTypeDescriptor descriptor = Find(vpnConnection.Application, vpnConnection.ApplicationSubType);
		if (descriptor != null && descriptor.SupportDynamicPort)
		{
			int port = PortManager.RandomPort(10000, 65535);
			if (port <= 0)
			{
				return -1;
			}
			descriptor.SetDynamicPort(connection, port);
			ConnectionTypeDescriptor connectionTypeDescriptor = ConnectionTypeManager.Find(connection);
			if (connectionTypeDescriptor != null)
			{
				if (vpnConnection.ForceLocalhostWithDynamicPort == DefaultBoolean.True || (vpnConnection.ForceLocalhostWithDynamicPort == DefaultBoolean.None && OptionManager.Options.ForceLocalhostWithDynamicPort == DefaultBoolean.True))
				{
					forceLocalHost = DefaultBoolean.True;
				}
				connectionTypeDescriptor.SetHostPort(connection, port);
			}
			return port;
		}
		return -1;
	}

	/// <summary>
	/// Each descriptor adds at most one opener, in the same order as the descriptors.
	/// </summary>
	private static void RegisterDescriptor(VPNTypeDescriptor descriptor)
	{
		descriptors.Add(descriptor);
		VPNOpener opener = descriptor.CreateOpener();
		if (opener != null)
		{
			openers.Add(opener);
		}
	}
}
