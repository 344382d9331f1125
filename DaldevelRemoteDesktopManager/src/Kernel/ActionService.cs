using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.ExternalToolServer.Sessions;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The program's actions on entries (add, edit, check in/out, run tools, resolve passwords,
    /// refresh, parent), done on the current data source's engine through the managers.
    /// </summary>
    public static class ActionService
    {
        private static readonly Queue<Action> pendingActions = new Queue<Action>();

        /// <summary>
        /// No entry security analyzer exists on this platform.
        /// </summary>
        public static bool SupportEntrySecurityAnalyzer => false;

        private static ConnectionEngine Engine => EngineCurrencyManager.DataSourceEngine;

        public static void AddConnection(Connection connection, bool refresh, bool prompt)
        {
            if (prompt && !UIService.ShowConfirmationMessage("Add the entry \"" + connection.GetNameFormatted() + "\"?"))
            {
                return;
            }

            // A private entry (added while the private vault is shown) goes into the private vault.
            EngineCurrencyManager.FromConnection(connection).Save(connection);
            if (refresh)
            {
                UIService.RefreshView();
            }
        }

        /// <summary>
        /// Asks for the name of a credential entry among the given ones (all of the data source's
        /// when null); null when cancelled or unknown.
        /// </summary>
        public static Connection BrowseCredentials(Connection[] connections)
        {
            var candidates = connections ?? Engine.Connections.Where(c => c.ConnectionType == ConnectionType.Credential).ToArray();
            string name = UIService.ShowTextFieldDialog("Credentials", null, "Entry name", null, false, candidates.Select(c => c.GetNameFormatted()).ToArray());
            return name == null ? null : candidates.FirstOrDefault(c => string.Equals(c.GetNameFormatted(), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The entries here carry no one-time-password key.
        /// </summary>
        public static bool CanCopyOTP(Connection connection) => false;

        public static bool CanEdit(Connection connection) => connection != null && !DataSourceManager.IsReadOnly && connection.SealState != SealState.Sealed;

        public static bool CanViewPassword(Connection connection, bool checkSupportCopyCredentials) => connection != null && connection.SealState != SealState.Sealed;

        public static bool CanUseCustomSensitiveFields(Connection connection) => connection != null;

        public static bool CanCopyPassword(Connection connection) => CanViewPassword(connection, true) && !string.IsNullOrEmpty(connection.Password);

        /// <summary>
        /// Sets the master password (empty: none; Cancel changes nothing); the personal credential
        /// files get a new master key with it.
        /// </summary>
        public static bool ChangeMasterKey()
        {
            string password = UIService.ShowTextFieldDialog("Set master password", null, "New master password (empty for none)");
            if (password == null)
            {
                return false;
            }

            ServiceContainer.Resolve<Services.ILockService>().SaveApplicationLogon(password);
            byte[] oldKey = UnsafeAdvancedEncryptionManager.Masterkey;
            byte[] newKey = Daldevel.Cryptography.Managed.GenerateKey(32);
            OptionManager.OptionEncryption.LocalKeyStored = newKey;
            OptionManager.SaveOptionsEncryption();
            UnsafeAdvancedEncryptionManager.Masterkey = newKey;
            TemplateManager.RekeyMyPersonnalFiles(oldKey, newKey);
            return true;
        }

        /// <summary>
        /// Check-in/out keep no lock on these data sources: the entry is saved as it is.
        /// </summary>
        public static void CheckIn(Connection connection, bool isAutomaticCheckIn)
        {
            if (connection != null)
            {
                Engine.Save(connection);
                LogManager.LogDebug((isAutomaticCheckIn ? "Automatic check-in: " : "Check-in: ") + connection.GetNameFormatted());
            }
        }

        /// <summary>
        /// Checks the entry in when its session closes, if it is checked out (a state only shared
        /// data sources keep); other entries, e.g. a quick connect's, are left alone.
        /// </summary>
        public static void CheckInAutomatically(Connection connection)
        {
            if (connection != null && ConnectionStateManager.ConnectionStateInformations?.Any(s => s.ConnectionID == connection.ID && s.State == ConnectionStateType.CheckedOut) == true)
            {
                CheckIn(connection, true);
            }
        }

        public static void CheckOut(Connection connection)
        {
            if (connection != null)
            {
                LogManager.LogDebug("Check-out: " + connection.GetNameFormatted());
            }
        }

        public static void CollapseAllInCurrentTreeView() => UIService.RefreshView();

        /// <summary>
        /// The data source's current copy of the entry; the entry itself when it is not stored.
        /// </summary>
        public static Connection DoRefreshBeforeCopyFromEntry(IConnectionSource source, Connection connection)
        {
            return connection == null ? null : Engine.FindConnection(connection.ID) ?? connection;
        }

        /// <summary>
        /// Edits the entry in the entry editor (with the editor parameters given, if any) and saves it; false when
        /// cancelled.
        /// </summary>
        public static bool EditConnection(Connection connection, object editParameter)
        {
            if (!CanEdit(connection))
            {
                return false;
            }

            var parameters = editParameter as Services.ConnectionEditorParameters ?? new Services.ConnectionEditorParameters();
            parameters.Connection = connection;
            if (!(UIService.ShowConnectionEditor(parameters) is Services.ConnectionEditorResult result) || !result.Edited)
            {
                return false;
            }

            EngineCurrencyManager.FromConnection(connection).Save(connection);
            return true;
        }

        public static bool EditConnection(IConnectionSource source) => false;

        public static void EditDataSourceMFA() => UIService.ShowWarningMessage("The data source has no multi-factor settings.");

        public static void EditDataSourceSettings(DataSourceSettingsSections section) => UIService.ShowWarningMessage("The data source settings cannot be edited here.");

        /// <summary>
        /// Runs the actions queued by Push, in order.
        /// </summary>
        public static void ExecuteActions()
        {
            while (true)
            {
                Action action;
                lock (pendingActions)
                {
                    if (pendingActions.Count == 0)
                    {
                        return;
                    }

                    action = pendingActions.Dequeue();
                }

                action();
            }
        }

        public static void Push(Action action)
        {
            lock (pendingActions)
            {
                pendingActions.Enqueue(action);
            }
        }

        public static void ExecuteEntry(Connection connection, OpenConnectionMode mode, OpenConnectionParameter parameter)
        {
            if (connection?.ConnectionType == ConnectionType.SessionTool)
            {
                ExecuteMacroScriptTool(null, connection, ExecuteMacroScriptMode.Typing, false);
            }
        }

        /// <summary>
        /// Runs the session tool against the current entry (prepared with its variables); with
        /// waitForExit it returns when the tool has finished, else the tool runs in the background.
        /// </summary>
        public static void ExecuteMacroScriptTool(Connection currentConnection, Connection sessionTool, ExecuteMacroScriptMode mode, bool waitForExit)
        {
            if (sessionTool == null)
            {
                return;
            }

            Connection prepared = currentConnection == null ? sessionTool : SessionToolTypeManager.Prepare(sessionTool, currentConnection);
            var run = Task.Run(() => SessionToolTypeManager.Execute(prepared, currentConnection));
            if (waitForExit)
            {
                run.Wait();
            }
        }

        /// <summary>
        /// Types the macro entry's script (its Tools.Script) into the target session's window.
        /// </summary>
        public static void ExecuteTypingMacro(Connection macro, ExecuteMacroScriptMode mode, Connection target)
        {
            if (macro == null)
            {
                return;
            }

            var events = target?.Events ?? new ConnectionEvents();
            SendKeyManager.Send(macro.Tools?.Script, events.AfterConnectionTypingMacroDelayValue, events.AfterConnectionTypingMacroCommandDelayValue, target ?? macro, target != null && target.AllowPasswordVariable && SecurityManager.AllowSendKeyPassword);
        }

        public static OpenConnectionMode GetDefaultOpenConnectionMode(Connection connection)
        {
            return connection?.ConnectionType == ConnectionType.SessionTool ? SessionToolTypeManager.GetDefaultAction(connection) : OpenConnectionMode.NewTab;
        }

        public static void ManageLicenses(bool licensesOnly, string licenseID)
        {
            UIService.ShowMessage(RegistrationManager.IsRegistered ? "Registered: " + RegistrationManager.Serial : "No licence is registered.");
        }

        /// <summary>
        /// Puts the entries under the parent (ParentID), optionally using its credentials and VPN.
        /// </summary>
        public static void ParentConnections(Connection parent, Connection[] connections, bool useParentCredentials, bool useInheritedVPN)
        {
            foreach (Connection connection in connections ?? new Connection[0])
            {
                connection.ParentID = parent.ID.ToString();
                Engine.Save(connection);
            }
        }

        /// <summary>
        /// A session tool runs; any other entry opens as a session through its kind's client
        /// program (ConnectionTypeManager.OpenConnection).
        /// </summary>
        public static ConnectionResult OpenConnection(Connection connection, OpenConnectionParameter parameter)
        {
            if (connection?.ConnectionType == ConnectionType.SessionTool)
            {
                ExecuteEntry(connection, OpenConnectionMode.NewTab, parameter);
                return null;
            }

            return ConnectionTypeManager.OpenConnection(connection, parameter);
        }

        public static void OpenDocumentation(Connection connection)
        {
            if (connection != null)
            {
                UIService.ShowMessage(connection.GetNameFormatted());
            }
        }

        public static void RefreshConnections(bool resetCache, bool resetUserInfo, bool goonline, bool changingRepository, ConnectionEngine engine, RefreshConnectionsMode mode)
        {
            var target = engine ?? Engine;
            if (target.DataSource != null)
            {
                target.Load();
            }

            UIService.RefreshView();
        }

        public static void RefreshDashboard() => UIService.RefreshView();

        public static void RefreshTemplates() => UIService.RefreshView();

        public static void RegisterVersion() => RegistrationManager.CheckRegistration();

        public static string ResolvePassword(string value) => DataSourceManager.ResolvePassword(value);

        public static string ResolvePasswordHistory(Connection connection, PasswordHistory passwordHistory) => DataSourceManager.ResolvePasswordHistory(connection, passwordHistory);

        public static void ResolvePasswords(Connection connection, OpenConnectionParameter parameter) => DataSourceManager.ResolvePasswords(connection);

        public static void ResolvePasswords(Connection connection, AttachmentItem attachment) => DataSourceManager.ResolvePasswords(connection, attachment);

        public static string ResolveSensitive(string value) => DataSourceManager.ResolveSensitive(value);

        public static string ResolveSensitiveHistory(Connection connection, PasswordHistory passwordHistory) => DataSourceManager.ResolveSensitiveHistory(connection, passwordHistory);

        public static void ResolveSensitives(Connection connection) => DataSourceManager.ResolveSensitives(connection);

        public static void ResolveSensitivesAndPasswords(Connection connection)
        {
            DataSourceManager.ResolveSensitives(connection);
            DataSourceManager.ResolvePasswords(connection);
        }

        public static void ResolveSensitivesAndPasswords(Connection[] connections)
        {
            foreach (Connection connection in connections)
            {
                ResolveSensitivesAndPasswords(connection);
            }
        }

        public static bool SelectConnection(string connectionId) => Engine.FindConnection(connectionId) != null;

        public static ConnectionResult ShowUnableToExecute(Connection connection)
        {
            UIService.ShowErrorMessage("Unable to execute the entry \"" + connection?.GetNameFormatted() + "\".");
            return null;
        }

        public static bool SwitchConnectionRepository(Connection connection) => false;

        public static Connection[] UnParentConnection(ConnectionEngine engine, Connection subConnection)
        {
            return UnParentSubConnections(engine, new[] { subConnection });
        }

        /// <summary>
        /// Makes the entries top-level again (no ParentID) and saves them.
        /// </summary>
        public static Connection[] UnParentSubConnections(ConnectionEngine engine, Connection[] connections)
        {
            foreach (Connection connection in connections)
            {
                connection.ParentID = null;
                (engine ?? Engine).Save(connection);
            }

            return connections;
        }

        public static bool ViewBackupSubscription() => false;
    }
}
