/*
 * Runs the user-configured session events of a connection around its lifecycle: the
 * connection-init prompt, before-connect, after-connect, before-disconnect and after-disconnect.
 * Each public Execute* entry point first consults CannotExecuteCommands, then hands the matching
 * ConnectionEventInfo to the private Execute dispatcher, which runs a command line, script,
 * message, macro or clipboard copy. Before-connect can add Wake-on-LAN with a port-scan wait, both
 * connect and disconnect can send port knocks, and after-connect schedules a typing macro through
 * a one-shot timer whose handler types it later. CheckEventSecurityWarning keeps a persisted list
 * of approved event hashes in OptionManager.OptionExtension.EventHash, so unchanged events are not
 * confirmed twice.
 */
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Options;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.Utils;
using Timer = System.Timers.Timer;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class EventManager
    {
        /// <summary>
        /// Timer subclass that carries the connection, so the shared Elapsed handler can tell which
        /// connection's typing macro to run.
        /// </summary>
        private class MacroExecutionTimer : Timer
        {
            private readonly Connection connection;

            public MacroExecutionTimer(Connection connection)
            {
                this.connection = connection;
            }

            public Connection Connection
            {
                get { return this.connection; }
            }
        }

        /// <summary>
        /// Effective risky-event policy for callers. When the setting is CheckRootConnection but no
        /// root connection exists, the value CheckRootConnection itself is returned.
        /// </summary>
        public static RiskyEvents RiskyEvents
        {
            get
            {
                if (ConnectionManager.DataSourceSettings.RiskyEvents == RiskyEvents.Default)
                {
                    return RiskyEvents.Enable;
                }

                // Resolution order: Default counts as Enable, CheckRootConnection defers to the
                // root connection's own setting when one exists, and every other value is used as stored.
                return ConnectionManager.DataSourceSettings.RiskyEvents == RiskyEvents.CheckRootConnection && RootConnectionManager.HasRootConnection
                    ? RootConnectionManager.RootConnection.RiskyEvents 
                    : ConnectionManager.DataSourceSettings.RiskyEvents;
            }
        }

        /// <summary>
        /// Asks the user to confirm risky events only under the EnableByEntry policy. The
        /// connection's Events object is serialized and hashed, so any edit to its events changes
        /// the hash. A matching stored hash for this connection skips the prompt. A differing one
        /// is dropped and the list is saved before prompting again.
        /// </summary>
        public static void CheckEventSecurityWarning(Connection connection)
        {
            if (RiskyEvents == RiskyEvents.EnableByEntry)
            {
                var eventHashes = OptionManager.OptionExtension.EventHash.ToList();
                string eventHash = UnsafeEncryptionManager.CreateHash(SerializationManager.SaveObjectToString(connection.Events));

                foreach (EventHash entry in eventHashes)
                {
                    if (entry.ConnectionGuid == connection.ID)
                    {
                        if (eventHash != entry.Hash)
                        {
                            // Leaving the loop right after Remove matters, because continuing the
                            // foreach over a modified List would throw.
                            eventHashes.Remove(entry);
                            OptionManager.OptionExtension.EventHash = eventHashes.ToArray();
                            break;
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                var answer = UIManager.ShowYesNoCancelMessage(ImageResources.GetSectionImage(SvgNames.Warning), MsgResources.EntryContainsCommandLineScriptEventDoYouWantToContinue, UIResources.butContinueAndRemember, UIResources.butContinue, UIResources.lblCancel);

                // Continue-and-remember stores the new hash, so the same events pass silently next
                // time. Plain continue stores nothing and falls through, letting the connection
                // proceed.
                if (answer == DialogResult.Yes)
                {
                    var newEventHash = new EventHash { ConnectionGuid = connection.ID, Hash = eventHash };
                    eventHashes.Add(newEventHash);
                    OptionManager.OptionExtension.EventHash = eventHashes.ToArray();
                }

                if (answer == DialogResult.Cancel)
                {
                    // Cancel aborts opening the connection by exception rather than by return
                    // value.
                    throw new UserCancelConnectionException();
                }
            }
        }

        /// <summary>
        /// True when any of the four before/after connect/disconnect event types is one that
        /// IsRiskyEvent flags: CommandLine, Script or EnterTextVariable.
        /// </summary>
        public static bool ContainsRiskyEvent(Connection connection)
        {
            if (IsRiskyEvent(connection.Events.AfterConnectionEvent))
            {
                return true;
            }

            if (IsRiskyEvent(connection.Events.AfterDisconnectionEvent))
            {
                return true;
            }

            if (IsRiskyEvent(connection.Events.BeforeConnectionEvent))
            {
                return true;
            }

            if (IsRiskyEvent(connection.Events.BeforeDisconnectionEvent))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Disabled events count as success so the connection still opens. A null connection
        /// returns false. Otherwise the result of Execute is ignored and true is returned.
        /// </summary>
        public static bool ExecuteOnAfterConnect(Connection connection)
        {
            if (CannotExecuteCommands())
            {
                LogIgnoredSessionsEvents();
                return true;
            }

            if (connection == null)
            {
                return false;
            }

            // The after-connect event runs before the typing macro is scheduled, so a macro event
            // starts ahead of the delayed keystrokes.
            Execute(connection.Events.GetAfterConnectEvent(), connection);

            if (!connection.Events.AfterConnectionTypingMacroEnabled)
            {
                return true;
            }

            ExecuteTypingMacro(connection);
            return true;
        }

        public static bool ExecuteOnAfterDisconnect(Connection connection)
        {
            if (CannotExecuteCommands())
            {
                LogIgnoredSessionsEvents();
                return true;
            }

            if (connection == null)
            {
                return false;
            }

            var info = connection.Events.GetAfterDisconnectEvent();
            // The check-in uses the data source engine's copy of the connection, looked up by ID.
            // It runs before the disconnect event executes.
            ActionService.CheckInAutomatically(EngineCurrencyManager.DataSourceEngine.FindConnection(connection.ID));
            bool result = Execute(info, connection);

            if (!connection.Events.AfterDisconnectionPortKnocks.IsNullOrEmpty())
            {
                // Knock interval is stored in seconds and converted to milliseconds, e.g. 2
                // becomes 2000. The knock does not change the returned result.
                PortKnockManager.Knock(new PortKnockInfo
                {
                    Host = connection.Host,
                    Knocks = connection.Events.AfterDisconnectionPortKnocks,
                    VerboseLevel = connection.Events.AfterDisconnectionPortKnockVerboseLevel,
                    Interval = connection.Events.AfterDisconnectionPortKnockInterval * 1000,
                    Protocol = connection.Events.AfterDisconnectionPortKnockProtocol
                });
                UIService.ShowWaitingForPortKnock();
            }

            return result;
        }

        /// <summary>
        /// The before-connect event runs first and its result is kept. A Wake-on-LAN failure, or an
        /// unreachable host, then returns false regardless of that result, and port knocks are
        /// skipped.
        /// </summary>
        public static bool ExecuteOnBeforeConnect(Connection connection, OpenSessionComment prompt)
        {
            if (CannotExecuteCommands())
            {
                LogIgnoredSessionsEvents();
                return true;
            }
            
            if (connection == null)
            {
                return false;
            }

            bool result = Execute(connection.Events.GetBeforeConnectEvent(false), connection, prompt);

            switch (connection.Events.BeforeConnectionPowerOnMode)
            {
                case BeforeConnectionPowerOnMode.Disable:
                    break;
                case BeforeConnectionPowerOnMode.Enable:

                    if (!PingManager.WakeUp(connection))
                    {
                        UIService.ShowErrorMessage(MsgResources.WakeOnLANFailedPleaseVerifyYourSettings);
                        return false;
                    }

                    // A port below 1 means unset, so the default port of the connection type is
                    // scanned instead.
                    var hostPort = connection.HostPort < 1 ? ConnectionTypeManager.GetDefaultPort(connection) : connection.HostPort;
                    bool portScanResult = false;

                    UIService.ShowWaitProgress(string.Format(MsgResources.TryingToReachHostOnPortX, hostPort), () =>
                    {
                        int retryCounter = 0;
                        // Using <= allows RetryCount + 1 attempts, e.g. a count of 2 gives up to
                        // three scans. The loop stops at the first successful scan. The lambda
                        // writes the captured portScanResult, which is read after the wait dialog.
                        while (!portScanResult && retryCounter <= connection.Events.BeforeConnectionWOLRetryCount)
                        {
                            retryCounter++;
                            portScanResult = PingManager.ExecutePortScan(connection.Host, hostPort, connection.Events.BeforeConnectionWOLPortScanTimeout);
                        }
                    });


                    if (!portScanResult)
                    {
                        UIService.ShowErrorMessage(string.Format(MsgResources.TheHostIsUnreachableOnPortX, hostPort));
                        return false;
                    }
                    break;
                default:
                    break;
            }

            if (!connection.Events.BeforeConnectionPortKnocks.IsNullOrEmpty())
            {
                PortKnockManager.Knock(new PortKnockInfo
                {
                    Host = connection.Host,
                    Knocks = connection.Events.BeforeConnectionPortKnocks,
                    VerboseLevel = connection.Events.BeforeConnectionPortKnockVerboseLevel,
                    Interval = connection.Events.BeforeConnectionPortKnockInterval * 1000,
                    Protocol = connection.Events.BeforeConnectionPortKnockProtocol
                });
                UIService.ShowWaitingForPortKnock();
            }


            return result;
        }

        /// <summary>
        /// Unlike the other entry points, the null check comes before the disabled-events check, so
        /// a null connection returns false even when events are disabled.
        /// </summary>
        public static bool ExecuteOnBeforeDisconnect(Connection connection)
        {
            if (connection == null)
            {
                return false;
            }

            if (CannotExecuteCommands())
            {
                LogIgnoredSessionsEvents();
                return true;
            }

            return Execute(connection.Events.GetBeforeDisconnectEvent(false), connection);
        }

        public static bool ExecuteOnConnectionInit(Connection connection)
        {
            if (CannotExecuteCommands())
            {
                LogIgnoredSessionsEvents();
                return true;
            }
            
            if (connection == null)
            {
                return false;
            }

            // With the late flag set, nothing is prompted here and initialization simply succeeds.
            if (!connection.Events.BeforeConnectionPromptMessageLate)
            {
                return PromptBeforeConnectionMessage(connection);
            }

            return true;
        }

        /// <summary>
        /// Nothing is scheduled when the selected mode has no content: empty inline text, or an
        /// empty macro ID. Other modes fall through and still start the timer.
        /// </summary>
        public static void ExecuteTypingMacro(Connection connection)
        {
            if (connection.Events.AfterConnectionMode == AfterConnectionMacroMode.Inline &&
                string.IsNullOrEmpty(connection.Events.AfterConnectionTypingMacro))
            {
                return;
            }

            if (connection.Events.AfterConnectionMode == AfterConnectionMacroMode.Macro &&
                string.IsNullOrEmpty(connection.Events.AfterConnectionTypingMacroID))
            {
                return;
            }

            var executeTimer = new MacroExecutionTimer(connection);
            executeTimer.Elapsed += ExecuteTimer_Elapsed;
            // Initial delay is in seconds. Non-HTML connections get an extra 500 ms, e.g. 3 s
            // becomes 3500 ms, while an HTML connection with 0 s stays at 0.
            double delay = connection.Events.AfterConnectionTypingMacroInitialDelay*1000;
            
            if (connection.ConnectionType != ConnectionType.HTML)
            {
                delay += 500;
            }

            // A zero delay is replaced by 100 ms, since System.Timers.Timer rejects an interval of
            // zero.
            executeTimer.Interval = delay == 0 ? 100 : delay;
            executeTimer.Start();
        }

        /// <summary>
        /// A per-connection Inline or Modal setting wins. Default, or any other value, falls back
        /// to the global option, and a null connection yields Default.
        /// </summary>
        public static EventMessagePromptMode GetBeforeConnectionEventMessagePromptMode(Connection connection)
        {
            if (connection == null)
            {
                return EventMessagePromptMode.Default;
            }

            switch (connection.Events.BeforeConnectionMessagePromptMode)
            {
                case EventMessagePromptMode.Inline:
                    return EventMessagePromptMode.Inline;

                case EventMessagePromptMode.Modal:
                    return EventMessagePromptMode.Modal;
                
                case EventMessagePromptMode.Default:
                default:
                    break;
            }

            return OptionManager.Options.BeforeConnectionEventMessagePromptMode;
        }

        public static bool IsRiskyEvent(ConnectionEventType eventType)
        {
            switch (eventType)
            {
                case ConnectionEventType.CommandLine:
                case ConnectionEventType.Script:
                case ConnectionEventType.EnterTextVariable:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns false to stop the connection, true to continue. Sensitive properties are
        /// resolved first, when the data source requires it, so the message and pass code are
        /// available.
        /// </summary>
        public static bool PromptBeforeConnectionMessage(Connection connection)
        {
            if (connection == null)
            {
                return false;
            }

            if (DataSourceManager.CurrentUIDataSource?.MustResolveSensitiveProperties == true)
            {
                ActionManager.ResolveSensitivesAndPasswords(connection);
            }

            var events = connection.Events;

            switch (GetBeforeConnectionEventMessagePromptMode(connection))
            {
                case EventMessagePromptMode.Inline:
                    // A message with no pass code is only shown, so there is nothing to validate
                    // and the call succeeds.
                    if (!string.IsNullOrEmpty(events.BeforeConnectionPromptMessage) && string.IsNullOrEmpty(events.BeforeConnectionPassCode))
                    {
                        UIService.ShowMessage(events.BeforeConnectionPromptMessage);
                        return true;
                    }

                    // && binds tighter than ||: with no message and no pass code it returns true
                    // without any UI. Otherwise the dialog's answer is returned, e.g. an empty
                    // message with a pass code set opens the prompt.
                    return string.IsNullOrEmpty(events.BeforeConnectionPromptMessage) && string.IsNullOrEmpty(events.BeforeConnectionPassCode) || UIService.PromptBeforeConnectionMessage(events);

                case EventMessagePromptMode.Modal:
                    // In modal mode only an EnterTextVariable event prompts here. The entered
                    // value is stored on the events as a flagged tuple, and any other event type
                    // returns true without showing anything.
                    if (connection.Events.BeforeConnectionEvent == ConnectionEventType.EnterTextVariable)
                    {
                        var result = UIService.PromptBeforeConnectionMessageWithVariable(events, EventMessagePromptMode.Modal);

                        if (result.Canceled)
                        {
                            return false;
                        }

                        connection.Events.BeforeConnectionPromptVariable = (true, result.Variable);
                    }

                    return true;
                
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Events are blocked by the global option, by policy, by a Disable setting on the data
        /// source, or by CheckRootConnection when a root connection exists and is itself set to
        /// Disable. The raw setting is read here rather than the RiskyEvents property, so Default
        /// does not block.
        /// </summary>
        private static bool CannotExecuteCommands()
        {
            if (OptionManager.Options.DisableAllEvents ||
                PolicyManager.Policy.ForceDisableAllSessionEvents)
            {
                return true;
            }
            
            var settings = ConnectionManager.DataSourceSettings;

            return settings.RiskyEvents == RiskyEvents.Disable || settings.RiskyEvents == RiskyEvents.CheckRootConnection && RootConnectionManager.HasRootConnection &&
                   RootConnectionManager.RootConnection.RiskyEvents == RiskyEvents.Disable;
        }

        /// <summary>
        /// Dispatches one event. A null info returns false, and every other path returns true
        /// except a macro the user may not run.
        /// </summary>
        private static bool Execute(ConnectionEventInfo info, Connection connection, OpenSessionComment prompt = null)
        {
            if (info == null)
            {
                return false;
            }

            switch (info.EventType)
            {
                case ConnectionEventType.None:
                    return true;

                case ConnectionEventType.CommandLine:
                    // CommandLine and Script share the same runner and differ only in which string
                    // they pass: the command line or the script file name.
                    BusinessHelper.RunCommandLine(info.CommandLine, info.UseDefaultWorkingDirectory, null, info.WaitForExit, info.Timeout, info.RunAsAdmin, true, info.Pause, info.WaitBeforeStart);
                    return true;

                case ConnectionEventType.Script:
                    BusinessHelper.RunCommandLine(info.ScriptFileName, info.UseDefaultWorkingDirectory, null, info.WaitForExit, info.Timeout, info.RunAsAdmin, true, info.Pause, info.WaitBeforeStart);
                    return true;

                case ConnectionEventType.Message:
                    if (!string.IsNullOrEmpty(info.PromptMessage))
                    {
                        UIService.ShowMessage(info.PromptMessage);
                    }
                    return true;
                
                case ConnectionEventType.Macro:
                    var macroConnection = EngineCurrencyManager.DataSourceEngine.FindConnection(info.MacroScriptConnectionID);
                    
                    // A macro ID that no longer resolves to a connection is treated as success,
                    // and nothing runs.
                    if (macroConnection == null)
                    {
                        return true;
                    }

                    // The macro runs if the user's role allows it or temporary access is approved.
                    // Otherwise a tray tooltip explains the denial and the event fails.
                    if (!SecurityRoleManager.CanExecute(macroConnection) &&
                        TemporaryAccessManager.ValidateTemporaryAccess(macroConnection, AccessRequestAction.Open, false, true) != TemporaryAccessResult.Approved)
                    {
                        TrayNotifierManager.ShowStatusToolTip(ApplicationManager.Descriptor.ApplicationName, string.Format(MsgResources.UnableToExecuteMacroXYouDoNotHaveTheRequiredRights, macroConnection.GetNameFormatted()), ImageResources.RibbonExecuteMacroLarge, false);
                        return false;
                    }

                    ActionService.ExecuteMacroScriptTool(connection, macroConnection, ExecuteMacroScriptMode.Typing, info.WaitForExit);
                    return true;

                case ConnectionEventType.CopyToClipboard:
                    // Variables in the text are expanded before copying, so the clipboard receives
                    // resolved values.
                    ClipboardManager.Copy(VariableManager.ExpandVariables(info.CopyToClipboard), false, false);
                    return true;

                // EnterTextVariable has no action here; its value is collected in
                // PromptBeforeConnectionMessage.
                case ConnectionEventType.EnterTextVariable:
                default:
                    return true;
            }
        }

        /// <summary>
        /// Fires once per scheduled typing macro. No SynchronizingObject is set on the timer, so
        /// this handler runs on a thread-pool thread rather than the UI thread.
        /// </summary>
        private static void ExecuteTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var timer = sender as Timer;
            // Timers auto-reset by default, so stopping first keeps the macro from being typed
            // again at every interval.
            timer.Stop();

            var executeTimer = timer as MacroExecutionTimer;

            if (executeTimer == null)
            {
                return;
            }

            switch (executeTimer.Connection.Events.AfterConnectionMode)
            {
                case AfterConnectionMacroMode.Inline:
                    if (!OptionManager.Options.DisableExecuteTypingMacroBalloon)
                    {
                        var formattedItemName = string.Format(MsgResources.ExecutingMacroForX, executeTimer.Connection.GetNameFormatted());
                        TrayNotifierManager.ShowStatusToolTip(ApplicationService.ApplicationName, formattedItemName, ImageResources.RibbonExecuteMacroLarge, false);
                    }

                    // Password variables are only typed when both the connection and the security
                    // manager allow it.
                    SendKeyManager.Send(
                        executeTimer.Connection.Events.AfterConnectionTypingMacro, 
                        executeTimer.Connection.Events.AfterConnectionTypingMacroDelayValue, 
                        executeTimer.Connection.Events.AfterConnectionTypingMacroCommandDelayValue,
                        executeTimer.Connection, 
                        executeTimer.Connection.AllowPasswordVariable && SecurityManager.AllowSendKeyPassword);
                    break;
                case AfterConnectionMacroMode.Macro:
                    // Looks up the macro connection by the configured ID and runs it as a typing
                    // macro against the session's connection.
                    var macro = EngineCurrencyManager.DataSourceEngine.FindConnection(executeTimer.Connection.Events.AfterConnectionTypingMacroID);
                    ActionService.ExecuteTypingMacro(macro, ExecuteMacroScriptMode.Typing, executeTimer.Connection);
                    break;
            }
        }

        /// <summary>
        /// Shared by the Execute* entry points to record, at debug level, that events were skipped
        /// because they are disabled.
        /// </summary>
        private static void LogIgnoredSessionsEvents()
        {
            LogManager.LogDebug("Ignored session's events");
        }
    }
}
