/*
 * Tracks the sessions this application has launched as a list of ConnectionWatcher objects and
 * turns the end of each session into cleanup. AddOpenedConnection registers a watcher, and a
 * System.Timers.Timer ticking every 5 seconds sends UpdateOpenedConnections through
 * UIService.Invoke. That scan drops watchers whose result reports IsClosed, logs the disconnection
 * or prompts for a close comment, may close an associated VPN, and refreshes the main form. The
 * Close overloads end sessions on request, first asking about dependent jump sessions, and the
 * query methods answer whether a connection is open by searching the same watcher list. The timer
 * switches itself off when the list empties, and AddOpenedConnection switches it back on.
 */
using System;
using System.Linq;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Connectors.Results;
using System.Diagnostics;
using Daldevel.RemoteDesktopManager.Properties;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using System.Collections;
using System.Collections.Generic;
using Daldevel.RemoteDesktopManager.Business.Files;
using Daldevel.RemoteDesktopManager.Business.Managers;
using Daldevel.RemoteDesktopManager.Business.DataSource;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Holds process-wide static state: the tracked watchers, a map from result IDs to connection
    /// IDs and the polling timer. The static constructor creates all three once, before any member
    /// is first used.
    /// </summary>
    public static class OpenedConnectionManager
    {
        /// <summary>
        /// Every session registered by AddOpenedConnection. Entries leave the list in
        /// UpdateOpenedConnections when their result is closed, or in CloseOpenedConnection. Null
        /// entries are pruned by the scan.
        /// </summary>
        private static readonly List<ConnectionWatcher> connectionWatchers;
        /// <summary>
        /// Maps ConnectionResult.ID strings to Connection.ID strings. AddOpenedConnection is the
        /// only writer in this class and overwrites by key; GetConnectionFromResultID reads it.
        /// </summary>
        private static readonly Hashtable resultConnectionIDs;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the handler
        /// forwards the scan through UIService.Invoke.
        /// </summary>
        private static readonly Timer watchConnectionTimer;

        static OpenedConnectionManager()
        {
            connectionWatchers = new List<ConnectionWatcher>();
            resultConnectionIDs = new Hashtable();
            watchConnectionTimer = new Timer();
            watchConnectionTimer.Elapsed += OnWatchConnectionTimer_Tick;
            // 5000 ms between scans, so while the timer is enabled a session that ends is noticed
            // within about five seconds.
            watchConnectionTimer.Interval = 5000;
            // Polling starts at once even with no watchers. The first scan finds the list empty
            // and disables the timer again.
            watchConnectionTimer.Enabled = true;
        }

        #region Properties

        /// <summary>
        /// True while any watcher is still listed, including one whose result has closed but has
        /// not yet been scanned.
        /// </summary>
        public static bool HasTrackedConnections => connectionWatchers.Count > 0;

        public static bool IsCurrent => ConnectionManager.DataSourceSettings != null && UIService.ViewMode == ViewMode.Grid;

        /// <summary>
        /// Holds a clone of the most recently added connection, not the tracked instance.
        /// ClearLastOpenConnection disposes it.
        /// </summary>
        public static Connection LastOpenConnection { get; private set; }

        public static OpenedConnection[] OpenedConnections
        {
            get
            {
                // The list is rebuilt from EmbeddedViewService on every read, not from the watcher
                // list. Only connected embedded sessions that have a view and a non-null
                // connection appear, so sessions in external processes are never included.
                List<OpenedConnection> openedConnections = new List<OpenedConnection>();

                foreach (IEmbeddedConnectionConnected embeddedConnectionConnected in EmbeddedViewService.EmbeddedConnectionsConnected)
                {
                    Connection connection = embeddedConnectionConnected.Connection;

                    if (connection != null && embeddedConnectionConnected.IsConnected && embeddedConnectionConnected.HasEmbeddedView)
                    {
                        // The icon providers are passed as ImageManager method groups rather than
                        // as loaded images.
                        openedConnections.Add(new OpenedConnectionEmbedded(connection.ID, connection.ConnectionType, connection.ConnectionSubType, embeddedConnectionConnected.Title,
                            OpenedMode.Embedded, embeddedConnectionConnected.StartTime, embeddedConnectionConnected, ImageManager.GetDefaultSmallImage, ImageManager.GetDefaultLargeImage));
                    }
                }

                return openedConnections.ToArray();
            }
        }

        #endregion Properties

        #region Methods

        public static void AddOpenedConnection(ConnectionWatcher connectionWatcher)
        {
            // A null watcher is ignored. Otherwise its ConnectionResult and Connection are
            // dereferenced without further checks.
            if (connectionWatcher == null) return;
            Connection connection = connectionWatcher.ConnectionResult.Connection;

            AnalyticsManager.AddOpenedConnectionEvent(connection);

            // A clone is stored so that LastOpenConnection is a separate object from the tracked
            // connection.
            LastOpenConnection = connection.Clone(true, false);

            // Lets GetConnectionFromResultID translate this result's ID back to the connection ID.
            // A reused result ID overwrites its earlier entry.
            resultConnectionIDs[connectionWatcher.ConnectionResult.ID.ToString()] = connection.ID.ToString();
            connectionWatchers.Add(connectionWatcher);

            if (UIService.FrmMain != null)
            {
                UIService.FrmMain.UpdateConnectedConnection(connection.ID, connection.GroupMain, connection.RDP.RemoteApplicationProgram);
            }

            // Re-enables polling, because UpdateOpenedConnections turns the timer off whenever the
            // list ends up empty.
            watchConnectionTimer.Enabled = true;

            PlayListManager.SaveOpenedConnections();
        }

        /// <summary>
        /// The per-connection setting wins. Default, and any other value through the shared default
        /// label, falls back to the global AllowMultipleConnectionPerSession option. A null
        /// connection never allows multiple sessions.
        /// </summary>
        public static bool AllowMultipleConnection(Connection connection)
        {
            if (connection == null)
            {
                return false;
            }

            switch (connection.MetaInformation.AllowMultipleConnections)
            {
                case DefaultBoolean.Yes:
                    return true;

                case DefaultBoolean.No:
                    return false;

                default:
                case DefaultBoolean.Default:
                    return OptionManager.Options.AllowMultipleConnectionPerSession;
            }
        }

        public static void ClearLastOpenConnection()
        {
            Connection con = LastOpenConnection;
            // The property is cleared before Dispose so LastOpenConnection never hands out a
            // disposed connection. Calling this with nothing stored does nothing.
            LastOpenConnection = null;

            con?.Dispose();
        }

        /// <summary>
        /// Closes every tracked session with this connection ID. Jump sessions that use it as their
        /// parent are closed first, and the whole close is abandoned if the user declines. A VPN
        /// connection is then prepared and its VPN closed with force. The before-disconnect event
        /// fires only when IsOpened reports the connection open.
        /// </summary>
        public static void Close(Connection connection)
        {
            if (connection == null) return;

            if (!CloseJumpSessions(connection.ID))
            {
                //cancel the operation
                return;
            }

            if (connection.ConnectionType == ConnectionType.VPN)
            {
                // The prepared connection replaces the local variable, so CloseVPN and every later
                // step work on the prepared instance.
                connection = ConnectionManager.Prepare(connection);

                VPNManager.CloseVPN(connection, true);
            }

            if (IsOpened(connection))
            {
                EventManager.ExecuteOnBeforeDisconnect(connection);
            }

            //close the connections first, then check check-in, if the connection is paused or block the check-in will be done as well
            connectionWatchers.Where(w => w.ConnectionResult.Connection.ID == connection.ID).ForEach(w => w.ConnectionResult.Close());

            ActionService.CheckInAutomatically(connection);

            // States are refreshed only when the connection is reported as running elsewhere.
            if (ConnectionStateManager.IsRunningElsewhere(connection))
            {
                ConnectionStateManager.RefreshConnectionStates();
            }
        }

        /// <summary>
        /// Closes by ID only. Unlike the Connection overload, the before-disconnect event fires
        /// unconditionally, with a null connection when no watcher tracks the ID. Check-in, state
        /// refresh and the VPN step use the connection looked up in the data source.
        /// </summary>
        public static void Close(Guid connectionId)
        {
            if (!CloseJumpSessions(connectionId))
            {
                //cancel the operation
                return;
            }

            EventManager.ExecuteOnBeforeDisconnect(Find(connectionId)?.ConnectionResult.Connection);

            //close the connections first, then check check-in, if the connection is paused or block the check-in will be done as well
            connectionWatchers.Where(w => w.ConnectionResult.Connection.ID == connectionId).ForEach(w => w.ConnectionResult.Close());

            // If the data source has no entry for the ID, the method stops here, after the tracked
            // results have been closed and before check-in.
            Connection connection = EngineCurrencyManager.DataSourceEngine.FindConnection(connectionId);

            if (connection == null)
            {
                return;
            }

            ActionService.CheckInAutomatically(connection);

            if (ConnectionStateManager.IsRunningElsewhere(connection))
            {
                ConnectionStateManager.RefreshConnectionStates();
            }

            // For a VPN entry the method returns after closing the VPN and skips the final pass
            // over watchers.
            if (connection.ConnectionType == ConnectionType.VPN)
            {
                connection = ConnectionManager.Prepare(connection);

                VPNManager.CloseVPN(connection, true);
                return;
            }

            connectionWatchers.Where(w => w.ConnectionResult.Connection.ID == connectionId).ForEach(w => w.ConnectionResult.Close());
        }

        /// <summary>
        /// Returns true when there is nothing to close or the user agreed to close the jump
        /// sessions. False means the user cancelled, and both Close overloads abort. An empty ID
        /// returns true without searching.
        /// </summary>
        public static bool CloseJumpSessions(Guid parentID)
        {
            if (parentID == Guid.Empty)
            {
                return true;
            }

            // Selects watchers whose result is a JumpedConnectionResult and whose
            // JumpCommand.ParentConnection has the given ID. When none match, the private overload
            // returns true without prompting.
            return CloseJumpSessions(connectionWatchers.Where(x => x.ConnectionResult is JumpedConnectionResult 
                && x.ConnectionResult.Connection.JumpCommand.ParentConnection.ID == parentID).ToArray());
        }

        /// <summary>
        /// Ends an external process and reports whether that step completed without throwing. A
        /// null process counts as success.
        /// </summary>
        public static bool CloseProcess(Process process, Connection connection)
        {
            try
            {
                if (process == null) return true;

                // Refresh discards cached process data so HasExited and MainWindowHandle reflect
                // the current state.
                process.Refresh();

                if (!process.HasExited)
                {
                    // With no main window there is nothing to send a close request to. pkill -P
                    // therefore ends the processes whose parent is this one, the call waits for
                    // pkill to finish, and Kill then ends the process itself.
                    if (process.MainWindowHandle == IntPtr.Zero)
                    {
                        Process.Start("pkill", "-P " + process.Id).WaitForExit(); process.Kill();
                    }
                    else
                    {
                        // CloseMainWindow only sends a close request to the window and returns
                        // without waiting for the process to exit.
                        process.CloseMainWindow();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                //This is a process sub process must be stopped by simulating key pressed
                LogManager.LogSilentError(ex, true);
                return false;
            }
        }

        public static ConnectionWatcher Find(Guid id)
        {
            // Returns the first watcher for the connection ID, or null. Watchers are appended as
            // they are added, so with several sessions of one connection the oldest remaining one
            // is returned.
            return connectionWatchers.FirstOrDefault(w => w.ConnectionResult.Connection.ID == id);
        }

        public static ConnectionWatcher FindByConnectionType(Guid connectionID, ConnectionType connectionType)
        {
            return connectionWatchers.FirstOrDefault(w => w.ConnectionResult.Connection.ID == connectionID && w.ConnectionResult.Connection.ConnectionType == connectionType);
        }

        /// <summary>
        /// Only the first watcher whose ID, connection type and GroupMain all match is focused.
        /// Returns false when none match.
        /// </summary>
        public static bool Focus(Guid id, ConnectionType connectionType, string groupName)
        {
            foreach (ConnectionWatcher connectionWatcher in connectionWatchers)
            {
                if (connectionWatcher.ConnectionResult.Connection.ID == id
                    && connectionWatcher.ConnectionResult.Connection.ConnectionType == connectionType
                    && connectionWatcher.ConnectionResult.Connection.GroupMain == groupName)
                {
                    connectionWatcher.ConnectionResult.Focus();
                    return true;
                }
            }

            return false;
        }

        public static string GetConnectionFromResultID(string resultID)
        {
            // An unknown result ID returns null. The key must be the result ID string stored by
            // AddOpenedConnection.
            if (!resultConnectionIDs.ContainsKey(resultID))
            {
                return null;
            }

            return resultConnectionIDs[resultID] as string;
        }

        /// <summary>
        /// Pairs every input connection with every watcher of the requested type and the same ID,
        /// in input order. A connection listed twice yields its watchers twice. Null or empty input
        /// returns an empty array.
        /// </summary>
        public static ConnectionWatcher[] GetOpenedConnectionsFromConnections(Connection[] currentConnections, ConnectionType connectionType)
        {
            if (ArrayUtils.IsNullOrEmpty(currentConnections))
            {
                return new ConnectionWatcher[0];
            }

            List<ConnectionWatcher> connWatchers = new List<ConnectionWatcher>();

            foreach (Connection conn in currentConnections)
            {
                foreach (ConnectionWatcher connectionWatcher in connectionWatchers)
                {
                    Connection watchedConnection = connectionWatcher.ConnectionResult.Connection;

                    if (watchedConnection.ConnectionType == connectionType
                        && watchedConnection.ID == conn.ID)
                    {
                        connWatchers.Add(connectionWatcher);
                    }
                }
            }

            return connWatchers.ToArray();
        }

        public static bool HasOpenedConnection(Connection[] connections)
        {
            foreach (Connection connection in connections)
            {
                // Stops at the first connection that IsOpened reports open, using its default of
                // not comparing result types.
                if (IsOpened(connection))
                {
                    return true;
                }
            }

            return false;
        }

        public static bool HasOpenedConnectionOnClose()
        {
            // Only asks when the CheckOpenedConnectionOnClose option is on. In that case any
            // embedded session or any tracked watcher counts.
            return OptionManager.Options.CheckOpenedConnectionOnClose && (EmbeddedViewService.HasOpenedConnections() || HasTrackedConnections);
        }

        public static bool HasOpenedSubConnection(Connection parentConnection)
        {
            // Only direct Children are checked, and only when HasChildrenLegacy is set.
            // Grandchildren are not visited.
            if (parentConnection.HasChildrenLegacy)
            {
                foreach (Connection connection in parentConnection.Children)
                {
                    if (IsOpened(connection))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool IsOpened(Connection connection, bool checkForConnectionType = false)
        {
            // External connections are never reported open.
            if (connection == null || connection.ConnectionType == ConnectionType.External)
            {
                return false;
            }

            // A VPN that detects its state by adapter asks VPNManager instead of the watcher list.
            if (connection.ConnectionType == ConnectionType.VPN && connection.VPN.UseAdapterToDetectOpened)
            {
                return VPNManager.IsOpened(connection);
            }

            foreach (ConnectionWatcher connectionWatcher in connectionWatchers)
            {
                // The first watcher that is equal to the connection, and that has the same result
                // type when checkForConnectionType is set, decides the answer through IsRemoteApp
                // with the queried RemoteAppName. Later watchers are not consulted, even if that
                // call returns false.
                if (ConnectionManager.AreEquals(connectionWatcher.ConnectionResult.Connection, connection))
                {
                    if (!checkForConnectionType || connectionWatcher.ConnectionResult.ConnectionType == connection.ConnectionType)
                    {
                        return connectionWatcher.ConnectionResult.Connection.IsRemoteApp(connection.RemoteAppName);
                    }
                }
            }

            return false;
        }

        public static bool IsOpenedEmbedded(Connection connection)
        {
            if (connection == null)
            {
                return false;
            }

            foreach (ConnectionWatcher connectionWatcher in connectionWatchers)
            {
                // Matches on ID and GroupMain. The first match's IsOpenedEmbedded is the answer.
                if (connectionWatcher.ConnectionResult.Connection.ID == connection.ID
                    && connectionWatcher.ConnectionResult.Connection.GroupMain == connection.GroupMain)
                {
                    return connectionWatcher.ConnectionResult.IsOpenedEmbedded;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the comment and ticket number for the disconnection log. With no connection, or
        /// no close log options, both are null. When the options ask for a comment, the close
        /// comment view supplies both, with the required flags taken from the options. Otherwise
        /// the existing ticket number is kept and the comment is null.
        /// </summary>
        public static (string? comment, string? ticketNumber) ProcessCloseComment(Connection connection, DateTime startDate, string logTicketNumber)
        {
            if (connection == null)
            {
                return (null, null);
            }

            ConnectionLogOptions logOption = LogManager.GetCloseLogOptions(connection);

            if (logOption == null)
            {
                return (null, null);
            }

            if (logOption.PromptComment)
            {
                return UIService.ShowConnectionLogCloseConnectionCommentView(connection.GetNameFormatted(), startDate, logTicketNumber, logOption.CommentRequired, logOption.TicketNumberRequiered);
            }

            return (null, logTicketNumber);
        }

        /// <summary>
        /// Runs on shutdown. Polling stops, and one last scan logs and removes the sessions already
        /// closed. Every watcher still listed then has its close comment processed and its
        /// disconnection logged, although its session is not closed by this method.
        /// </summary>
        public static void Terminate()
        {
            watchConnectionTimer.Enabled = false;

            // Closed sessions are removed and logged by this scan first, so the loop below logs
            // only sessions that were still listed.
            UpdateOpenedConnections();

            foreach (ConnectionWatcher connectionWatcher in connectionWatchers)
            {
                (string? comment, string? ticketNumber) result = (null, null);
                // A watcher without a result or connection still goes to LogDisconnection, which
                // returns early when the result is null.
                if (connectionWatcher.ConnectionResult != null && connectionWatcher.ConnectionResult.Connection != null)
                {
                    result = ProcessCloseComment(connectionWatcher.ConnectionResult.Connection, connectionWatcher.StartDate, connectionWatcher.LogTicketNumber);
                }
                LogDisconnection(connectionWatcher, result.comment, result.ticketNumber);
            }
        }

        /// <summary>
        /// Copies Group, GroupMain and Name into only the first tracked session equal to the edited
        /// connection. Other sessions of the same connection keep their old values.
        /// </summary>
        public static void UpdateConnectionInfo(Connection connection)
        {
            foreach (ConnectionWatcher connectionWatcher in connectionWatchers)
            {
                if (ConnectionManager.AreEquals(connectionWatcher.ConnectionResult.Connection, connection))
                {
                    connectionWatcher.ConnectionResult.Connection.Group = connection.Group; //some information (like the entry path) may have changed...
                    connectionWatcher.ConnectionResult.Connection.GroupMain = connection.GroupMain; //some information (like the entry path) may have changed...
                    connectionWatcher.ConnectionResult.Connection.Name = connection.Name;
                    return;
                }
            }
        }

        /// <summary>
        /// Polling scan, also called directly. The timer is paused so no tick starts another scan
        /// during this one. The loop walks a snapshot from its end, so removing entries from
        /// connectionWatchers does not disturb it.
        /// </summary>
        public static void UpdateOpenedConnections()
        {
            watchConnectionTimer.Enabled = false;

            ConnectionWatcher[] connectionWatchersCopy = connectionWatchers.ToArray();

            for (int i = connectionWatchersCopy.Length - 1; i >= 0; i--)
            {
                // The back array schould be smaller if watcher is removed
                if (connectionWatchersCopy.Length < i)
                {
                    break;
                }

                ConnectionWatcher connectionWatcher = connectionWatchersCopy[i];
                if (connectionWatcher == null)
                {
                    // connectionWatchers being a list could need to be filtered over time.
                    connectionWatchers.Remove(null);
                }
                else
                {
                    ConnectionResult connectionResult = connectionWatcher.ConnectionResult;

                    // Only results that report IsClosed are handled. Open sessions and watchers
                    // with a null result stay in the list.
                    if (connectionResult != null && connectionResult.IsClosed)
                    {
                        // Always remove closed connections from the list
                        connectionWatchers.Remove(connectionWatcher);

                        Connection connection = connectionResult.Connection;

                        // VPN Jumped not complete because if many session jump the same place it also jump the vpn
                        // this exit when the jump exit and it should not
                        if (!(connectionResult is JumpedConnectionResult))
                        {
                            // A result that carries its own close comment skips the prompt and
                            // only saves the opened list, and skips even that while the
                            // application is exiting. Any other result has its comment processed
                            // and its disconnection logged here.
                            if (!connectionResult.HasCloseComment)
                            {
                                // Save connection only in case of no close comment result. The close comment manage it's own save
                                (string? comment, string? ticketNumber) closeComment = ProcessCloseComment(connection, connectionWatcher.StartDate, connectionWatcher.LogTicketNumber);
                                LogDisconnection(connectionWatcher, closeComment.comment, closeComment.ticketNumber);
                            }
                            else if (!ApplicationManager.IsExiting)
                            {
                                PlayListManager.SaveOpenedConnections();
                            }
                        }

                        VpnResult vpnResult = connectionWatcher.VpnResult;
                        
                        // The property pattern is false for a null VpnResult, so VPN handling runs
                        // only for a non-null result whose Opened is true.
                        if (vpnResult is {Opened: true})
                        {
                            // A diagnostic trace is written only at the Error debug level. Reading
                            // Process.HasExited can throw, so that call is wrapped and its error
                            // ignored.
                            if (OptionManager.Options.IsDebugLevel(DebugLevel.Error))
                            {
                                LogManager.LogDebug("DEBUG - Closing VPN Result Type:" + connectionResult.GetType().Name, DebugLevel.Error, false);
                                LogManager.LogDebug("DEBUG - Closing VPN IsClosed:" + connectionResult.IsClosed, DebugLevel.Error, false);
                                if (connectionResult.Process == null)
                                {
                                    LogManager.LogDebug("DEBUG - Closing VPN Process is null:true", DebugLevel.Error, false);
                                    LogManager.LogDebug("DEBUG - Closing VPN Process.HasExited:???", DebugLevel.Error, false);
                                }
                                else
                                {
                                    LogManager.LogDebug("DEBUG - Closing VPN Process is null:false", DebugLevel.Error, false);
                                    try
                                    {
                                        LogManager.LogDebug("DEBUG - Closing VPN Process.HasExited:" + connectionResult.Process.HasExited, DebugLevel.Error, false);
                                    }
                                    catch
                                    {
                                    }
                                }
                                LogManager.LogDebug("DEBUG - Closing VPN Stack: \r\n" + new StackTrace(), DebugLevel.Error, false);
                            }

                            VPNConnection vpnConnection = null;
                            // The connection may be null here. Then vpnConnection stays null,
                            // closeVpn is false and the VPN is left open.
                            if (connection != null)
                            {
                                vpnConnection = connection.VPN;
                            }

                            // CloseVpnWhenSessionCloses closes the VPN without force and without
                            // asking. A mode other than this one and the last-session mode below
                            // leaves the VPN open.
                            bool closeVpn = vpnConnection != null && vpnConnection.CloseMode == VPNCloseMode.CloseVpnWhenSessionCloses;
                            bool forceClose = false;
                            //do not prompt if the VPN settings user legacy mode is selected
                            if (vpnConnection != null && vpnConnection.CloseMode == VPNCloseMode.CloseVPNOnlyWhenLastReachableSessionCloses)
                            {
                                // Last-session mode keeps the VPN open when another opened
                                // embedded session uses the same VPNGroupName, either directly or
                                // through an inherited group that defines its own VPN with that
                                // name. For example, closing a session on group name A while
                                // another embedded session inherits A from a parent folder keeps
                                // the VPN open without a prompt.
                                closeVpn = false;
                                bool hasOtherOpenedConnectionReachableWithSameVPNGroupName = false;

                                // OpenedConnections lists only embedded sessions, so sessions in
                                // external windows are not counted here.
                                foreach (OpenedConnection openedConnection in OpenedConnections)
                                {
                                    // Each session is looked up by its ID string. Sessions missing
                                    // from the data source are skipped.
                                    Connection conn = EngineCurrencyManager.DataSourceEngine.FindConnection(openedConnection.ConnectionID.ToString());

                                    if (conn != null && conn.VPN.Mode == VPNMode.InheritedFromParent)
                                    {
                                        Connection[] parentGroups = GroupConnectionTypeManager.GetInheritedGroups(conn);

                                        // Walks the inherited groups from the last element back. A
                                        // group counts only if it sets its own VPN instead of
                                        // inheriting one, and the break leaves only this inner
                                        // loop.
                                        for (int j = parentGroups.Length - 1; j > -1; j--)
                                        {
                                            Connection grp = parentGroups[j];
                                            if (grp != null && grp.VPN.Mode != VPNMode.InheritedFromParent && grp.VPN.VPNGroupName == vpnConnection.VPNGroupName)
                                            {
                                                hasOtherOpenedConnectionReachableWithSameVPNGroupName = true;
                                                break;
                                            }
                                        }

                                    }
                                    else if (conn != null && conn.VPN.VPNGroupName == vpnConnection.VPNGroupName)
                                    {
                                        hasOtherOpenedConnectionReachableWithSameVPNGroupName = true;
                                        break;
                                    }
                                }

                                // Nothing else reaches this VPN, so the user decides, and a
                                // confirmed close is forced.
                                if (!hasOtherOpenedConnectionReachableWithSameVPNGroupName)
                                {
                                    // The VPN is not more used so ask to close
                                    closeVpn = UIManager.ShowConfirmationMessage(string.Format(MsgResources.ConfirmCloseVPN, vpnResult.Name));
                                }

                                if (closeVpn)
                                {
                                    forceClose = true;
                                }
                            }

                            if (closeVpn)
                            {
                                // forceClose is true only for a confirmed close in last-session
                                // mode.
                                VPNManager.CloseVPN(vpnResult, forceClose);
                            }
                        }

                        // Runs for every closed result, jumped ones included. A connection without
                        // Jetsocat is ignored.
                        CloseJetsocat(connection);

                        // If there is a result, the connection should've been opened and it is closed now.
                        if (connectionResult != null)
                        {
                            EventManager.ExecuteOnAfterDisconnect(connection);

                            if (UIManager.FrmMain != null)
                            {
                                if (connection != null)
                                {
                                    // The watcher was removed above, so IsOpened now reflects only
                                    // the remaining sessions. The row is marked disconnected only
                                    // when none of them keeps the connection open.
                                    if (!IsOpened(connection))
                                    {
                                        UIManager.FrmMain.UpdateDisconnectedConnection(connection.ID, connection.GroupMain, connection.RemoteAppName);
                                    }
                                }
                                UIManager.FrmMain.SetControlStates();
                            }

                            // AfterClose is skipped for embedded results.
                            if (!connectionResult.IsOpenedEmbedded)
                            {
                                ConnectionTypeManager.AfterClose(connectionResult);
                            }
                        }
                    }
                }
            }

            // Polling resumes only while watchers remain. AddOpenedConnection turns it back on.
            watchConnectionTimer.Enabled = connectionWatchers.Count > 0;
        }

        /// <summary>
        /// Handles one watcher's close directly, following the scan's logging, VPN and UI steps. It
        /// does not close Jetsocat, and it uses UIService where the scan uses UIManager. A watcher
        /// that is not in the list is still logged and processed.
        /// </summary>
        private static void CloseOpenedConnection(ConnectionWatcher connectionWatcher)
        {
            ConnectionResult connectionResult = connectionWatcher.ConnectionResult;
            Connection connection = connectionResult.Connection;

            if (connectionWatchers.Contains(connectionWatcher))
            {
                // A tracked jumped session whose parent is still open closes the parent through
                // ThreadManager.Invoke and returns. This watcher stays in the list, and every
                // later step is skipped.
                if (connectionWatcher.ConnectionResult is JumpedConnectionResult)
                {
                    ConnectionWatcher parentWatcher = Find(((JumpedConnectionResult)connectionWatcher.ConnectionResult).Parent.Connection.ID);
                    if (parentWatcher != null)
                    {
                        if (!parentWatcher.ConnectionResult.IsClosed)
                        {
                            ThreadManager.Invoke(parentWatcher.ConnectionResult.Close);
                            return;
                        }
                    }
                }
                
                connectionWatchers.Remove(connectionWatcher);
            }

            // Jumped sessions, and results that carry their own close comment, are not logged
            // here.
            if (!(connectionResult is JumpedConnectionResult) && !connectionResult.HasCloseComment)
            {
                // Save connection only in case of no close comment result. The close comment manage it's own save
                (string? comment, string? ticketNumber) result = ProcessCloseComment(connection, connectionWatcher.StartDate, connectionWatcher.LogTicketNumber);
                LogDisconnection(connectionWatcher, result.comment, result.ticketNumber);
            }

            VpnResult vpnResult = connectionWatcher.VpnResult;
            // The same VPN decision as in the scan applies. CloseVpnWhenSessionCloses closes
            // without asking. Last-session mode asks only when no other opened embedded session
            // reaches the same VPNGroupName, and forces only a confirmed close.
            if (vpnResult is {Opened: true})
            {
                if (OptionManager.Options.IsDebugLevel(DebugLevel.Error))
                {
                    LogManager.LogDebug("DEBUG - Closing VPN Result Type:" + connectionResult.GetType().Name, DebugLevel.Error, false);
                    LogManager.LogDebug("DEBUG - Closing VPN IsClosed:" + connectionResult.IsClosed, DebugLevel.Error, false);
                    if (connectionResult.Process == null)
                    {
                        LogManager.LogDebug("DEBUG - Closing VPN Process is null:true", DebugLevel.Error, false);
                        LogManager.LogDebug("DEBUG - Closing VPN Process.HasExited:???", DebugLevel.Error, false);
                    }
                    else
                    {
                        LogManager.LogDebug("DEBUG - Closing VPN Process is null:false", DebugLevel.Error, false);
                        try
                        {
                            LogManager.LogDebug("DEBUG - Closing VPN Process.HasExited:" + connectionResult.Process.HasExited, DebugLevel.Error, false);
                        }
                        catch
                        {
                        }
                    }
                    LogManager.LogDebug("DEBUG - Closing VPN Stack: \r\n" + new StackTrace(), DebugLevel.Error, false);
                }

                VPNConnection vpnConnection = null;
                if (connection != null)
                {
                    vpnConnection = connection.VPN;
                }

                bool closeVpn = vpnConnection != null && vpnConnection.CloseMode == VPNCloseMode.CloseVpnWhenSessionCloses;
                bool forceClose = false;
                //do not prompt if the VPN settings user legacy mode is selected
                if (vpnConnection != null && vpnConnection.CloseMode == VPNCloseMode.CloseVPNOnlyWhenLastReachableSessionCloses)
                {
                    closeVpn = false;
                    bool hasOtherOpenedConnectionReachableWithSameVPNGroupName = false;

                    foreach (OpenedConnection openedConnection in OpenedConnections)
                    {
                        Connection conn = EngineCurrencyManager.DataSourceEngine.FindConnection(openedConnection.ConnectionID.ToString());

                        if (conn != null && conn.VPN.Mode == VPNMode.InheritedFromParent)
                        {
                            Connection[] parentGroups = GroupConnectionTypeManager.GetInheritedGroups(conn);

                            for (int i2 = parentGroups.Length - 1; i2 > -1; i2--)
                            {
                                Connection grp = parentGroups[i2];
                                if (grp != null && grp.VPN.Mode != VPNMode.InheritedFromParent && grp.VPN.VPNGroupName == vpnConnection.VPNGroupName)
                                {
                                    hasOtherOpenedConnectionReachableWithSameVPNGroupName = true;
                                    break;
                                }
                            }

                        }
                        else if (conn != null && conn.VPN.VPNGroupName == vpnConnection.VPNGroupName)
                        {
                            hasOtherOpenedConnectionReachableWithSameVPNGroupName = true;
                            break;
                        }
                    }

                    if (!hasOtherOpenedConnectionReachableWithSameVPNGroupName)
                    {
                        // The VPN is not more used so ask to close
                        closeVpn = UIService.ShowConfirmationMessage(string.Format(MsgResources.ConfirmCloseVPN, vpnResult.Name));
                    }

                    if (closeVpn)
                    {
                        forceClose = true;
                    }
                }

                if (closeVpn)
                {
                    VPNManager.CloseVPN(vpnResult, forceClose);
                }
            }

            EventManager.ExecuteOnAfterDisconnect(connection);

            if (UIService.FrmMain != null)
            {
                if (connection != null)
                {
                    // IsOpened sees only the sessions still listed, so the row is marked
                    // disconnected only when no other session keeps the connection open.
                    if (!IsOpened(connection))
                    {
                        UIService.FrmMain.UpdateDisconnectedConnection(connection.ID, connection.GroupMain, connection.RemoteAppName);
                    }
                }
                UIService.FrmMain.SetControlStates();
            }

            if (!connectionResult.IsOpenedEmbedded)
            {
                ConnectionTypeManager.AfterClose(connectionResult);
            }
        }

        /// <summary>
        /// Writes a closed-session log entry only when the connection type reports Allow for its
        /// embedded or external variant. A null watcher or result writes nothing.
        /// </summary>
        public static void LogDisconnection(ConnectionWatcher connectionWatcher, string comment, string ticketNumber)
        {
            if (connectionWatcher?.ConnectionResult == null)
                return;

            Connection connection = connectionWatcher.ConnectionResult.Connection;

            ConnectionLogCloseMode supportLogClose;
            if (connectionWatcher.ConnectionResult is EmbeddedConnectionResult)
            {
                // Embedded results ask SupportLogCloseEmbedded. Every other result type is treated
                // as external.
                supportLogClose = ConnectionTypeManager.SupportLogCloseEmbedded(connectionWatcher.ConnectionResult.ConnectionType, connectionWatcher.ConnectionResult.ConnectionSubType);
            }
            else
            {
                supportLogClose = ConnectionTypeManager.SupportLogCloseExternal(connectionWatcher.ConnectionResult.ConnectionType, connectionWatcher.ConnectionResult.ConnectionSubType);
            }

            if (supportLogClose == ConnectionLogCloseMode.Allow)
            {
                // The session ID from the VPN result's connection metadata is preferred. A null
                // anywhere in that chain falls back to the result's IDString.
                LogConnectionClosedInfo info = new LogConnectionClosedInfo(
                    connectionWatcher.VpnResult?.VPNConnection?.DaldevelGatewaySessionMetadata?.SessionID.ToString() 
                    ?? connectionWatcher.ConnectionResult.IDString, connectionWatcher.ConnectionResult.DataSourceIDString, 
                    connection.RepositoryID,  connection, comment, connectionWatcher.ConnectionResult.HasSessionRecording, 
                    connectionWatcher.ConnectionResult.ActiveTime, connectionWatcher.ConnectionResult.ProcessExitCode)
                {
                    TicketNumber = ticketNumber
                };

                LogManager.LogConnectionClosed(info);
            }
        }

        /// <summary>
        /// Kills the connection's Jetsocat process if one is set. A failure is logged and
        /// swallowed, so the surrounding close continues.
        /// </summary>
        public static void CloseJetsocat(Connection connection)
        {
            if (connection?.Jetsocat != null)
            {
                try
                {
                    connection.Jetsocat.Kill();
                }
                catch (Exception ex)
                {
                    LogManager.LogDebugErrorWithoutErrorHandling(ex);
                }
            }
        }

        /// <summary>
        /// Asks once before closing all listed jump sessions; declining returns false and closes
        /// nothing. After confirmation it closes each result, then polls every 100 ms until all
        /// report IsClosed or the wait exceeds 2000 ms plus 1000 ms per jump. Three jumps therefore
        /// wait at most about 5000 ms. It returns true even when the wait times out.
        /// </summary>
        private static bool CloseJumpSessions(ConnectionWatcher[] jumps)
        {
            if (jumps.Length == 0)
            {
                return true;
            }

            if (UIService.ShowConfirmationMessage(MsgResources.ClosingJumpSessionDoYouWantToContinue))
            {
                UIService.ShowWaitProgress(MsgResources.WaitingForJumpToClose, 1000);

                try
                {
                    int jumpsLength = jumps.Length;

                    jumps.ForEach(j => j.ConnectionResult.Close());

                    Stopwatch s = new Stopwatch();
                    s.Start();
                    // Thread.Sleep blocks the calling thread for the whole polling wait.
                    while (jumps.Any(w => !w.ConnectionResult.IsClosed))
                    {
                        if (s.ElapsedMilliseconds > 2000 + 1000 * jumpsLength)
                        {
                            // The progress view is hidden on timeout and again in finally. The
                            // finally call covers both the normal path and the exception path.
                            UIService.HideWaitProgress();
                            break;
                        }
                        System.Threading.Thread.Sleep(100);
                    }
                    s.Stop();
                    return true;
                }
                finally
                {
                    UIService.HideWaitProgress();
                }
            }

            return false;
        }

        /// <summary>
        /// Elapsed runs on a thread-pool thread. UIService.Invoke hands the scan to UIService so
        /// that UpdateOpenedConnections does not run directly on the timer thread.
        /// </summary>
        private static void OnWatchConnectionTimer_Tick(object sender, EventArgs e)
        {
            UIService.Invoke(UpdateOpenedConnections);
        }


        #endregion Methods
    }
}
