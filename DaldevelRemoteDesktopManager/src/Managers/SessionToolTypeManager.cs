/*
 * Keeps a fixed registry of session tool descriptors and answers questions about tool connections
 * through it. The static constructor fills the list once via Load. Every lookup then goes through
 * Find, which matches on the tool's connection type plus a case-insensitive sub-type. Execute,
 * GetDefaultVisibility, GetQuickScriptMessage and the support checks all resolve a descriptor
 * first, and fall back to null, false or ToolBox when none matches. Prepare builds a separate,
 * variable-resolved copy of a tool entry for one target connection.
 */
using System.Collections.Generic;
using System.Linq;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.Utils;
using RemoteDesktopManager.AddOn;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class SessionToolTypeManager
    {
        /// <summary>
        /// Filled once by Load from the static constructor and not changed afterwards by the code
        /// here. Registration order matters because Find returns the first match.
        /// </summary>
        private static readonly List<SessionToolConnectionTypeDescriptor> descriptors;

        public static SessionToolConnectionTypeDescriptor[] Descriptors
        {
            get
            {
                // Returns a new array on each call, so callers cannot add or remove registered
                // descriptors through it.
                return SessionToolTypeManager.descriptors.ToArray();
            }
        }


        static SessionToolTypeManager()
        {
            SessionToolTypeManager.descriptors = new List<SessionToolConnectionTypeDescriptor>();
            SessionToolTypeManager.Load();
        }

        public static bool CanExecute(SessionToolConnectionType sessionToolConnectionType)
        {
            // Looks up with an empty sub-type only, so a descriptor that declares a non-empty
            // sub-type never matches here and the result is false.
            SessionToolConnectionTypeDescriptor sessionToolConnectionTypeDescriptor = SessionToolTypeManager.Find(sessionToolConnectionType, string.Empty);
            return sessionToolConnectionTypeDescriptor != null && sessionToolConnectionTypeDescriptor.CanExecuteStandalone;
        }

        public static ToolExecuteResult Execute(Connection sessionTool, Connection currentConnection, BaseSessionToolRunner runner = null)
        {
            // A runner passed in by the caller skips the lookup entirely. Otherwise one is created
            // from the descriptor matching the tool's type and sub-type.
            if (runner == null)
            {
                SessionToolConnectionTypeDescriptor sessionToolConnectionTypeDescriptor = SessionToolTypeManager.Find(sessionTool.Tools.ConnectionType, sessionTool.Tools.ConnectionSubType);
                runner = sessionToolConnectionTypeDescriptor?.CreateRunner();
            }

            // With no runner passed in and no matching descriptor, the result is null rather than
            // an error, so callers must handle a null result.
            if (runner == null)
            {
                return null;
            }
            return runner.Execute(sessionTool, currentConnection);
        }

        public static SessionToolConnectionTypeDescriptor Find(SessionToolConnectionType sessionToolConnectionType, string connectionSubType)
        {
            foreach (SessionToolConnectionTypeDescriptor sessionToolConnectionTypeDescriptor in SessionToolTypeManager.descriptors)
            {
                // Null and empty sub-types count as equal because both sides pass through
                // NullToEmpty, and ToUpper makes "ab" match "AB". This is a linear scan in which
                // the first registered match wins.
                if (sessionToolConnectionTypeDescriptor.ConnectionType == sessionToolConnectionType && StringUtils.NullToEmpty(sessionToolConnectionTypeDescriptor.SubType).ToUpper() == StringUtils.NullToEmpty(connectionSubType).ToUpper())
                {
                    return sessionToolConnectionTypeDescriptor;
                }
            }
            return null;
        } 

        public static OpenConnectionMode GetDefaultAction(Connection connection)
        {
            if (connection != null)
            {
                // The connection only gates the result. The mode comes from the global
                // DefaultMacroAction option, mapped one-to-one by name.
                switch (OptionManager.Options.DefaultMacroAction)
                {
                    case DefaultEntryAction.None:
                        return OpenConnectionMode.None;
                    case DefaultEntryAction.NewWindow:
                        return OpenConnectionMode.NewWindow;
                    case DefaultEntryAction.NewTab:
                        return OpenConnectionMode.NewTab;
                    case DefaultEntryAction.ReplaceTab:
                        return OpenConnectionMode.ReplaceTab;
                }
            }
            // Reached for a null connection and for any option value outside the four handled
            // cases.
            return OpenConnectionMode.None;
        } 

        public static MacroScriptToolVisibility GetDefaultVisibility(Connection sessionToolConnection)
        {
            // Entries with no resolvable descriptor, including a null connection, are shown in the
            // tool box.
            if (sessionToolConnection == null)
            {
                return MacroScriptToolVisibility.ToolBox;
            }
            SessionToolConnectionTypeDescriptor sessionToolConnectionTypeDescriptor = SessionToolTypeManager.Find(sessionToolConnection.Tools.ConnectionType, sessionToolConnection.Tools.ConnectionSubType);
            if (sessionToolConnectionTypeDescriptor == null)
            {
                return MacroScriptToolVisibility.ToolBox;
            }
            return sessionToolConnectionTypeDescriptor.DefaultVisibility;
        }

        public static string GetNameID(SessionToolConnectionType connectionType, string connectionSubType)
        {
            // Unlike GetTypeID, this always adds the prefix and appends the sub-type as it is; a
            // null sub-type concatenates as empty. For a type named T with sub-type S the result
            // is "MacroScriptTS".
            return "MacroScript" + connectionType.ToString() + connectionSubType;
        }

        public static string GetTypeID(Connection connection)
        {
            if (connection == null)
            {
                return null;
            }
            // Reads Tools.ConnectionSubType, as the other lookups do.
            return SessionToolTypeManager.GetTypeID(connection.Tools.ConnectionType, connection.Tools.ConnectionSubType);
        }

        public static string GetTypeID(SessionToolConnectionType connectionType, string connectionSubType)
        {
            // A type named T gives "T" with no sub-type and "TS" with sub-type S. The result
            // therefore differs from GetNameID only by the prefix.
            if (string.IsNullOrEmpty(connectionSubType))
            {
                return connectionType.ToString();
            }
            return connectionType.ToString() + connectionSubType;
        }

        public static QuickScriptMessage GetQuickScriptMessage(Connection connection)
        {
            if (connection == null)
            {
                return null;
            }
            // Only entries whose own type is SessionTool carry tool settings to resolve, so
            // anything else yields null before Find is called.
            if (connection.ConnectionType != ConnectionType.SessionTool)
            {
                return null;
            }
            SessionToolConnectionTypeDescriptor sessionToolConnectionTypeDescriptor = Find(connection.Tools.ConnectionType, connection.Tools.ConnectionSubType);
            if (sessionToolConnectionTypeDescriptor == null)
            {
                return null;
            }
            return sessionToolConnectionTypeDescriptor.GetQuickScriptMessage(connection);
        }

        public static bool IsQuickScriptSupported(Connection connection)
        {
            if (connection == null)
            {
                return false;
            }
            // Applies the same gating as GetQuickScriptMessage, returning false where that method
            // returns null.
            if (connection.ConnectionType != ConnectionType.SessionTool)
            {
                return false;
            }
            SessionToolConnectionTypeDescriptor sessionToolConnectionTypeDescriptor = Find(connection.Tools.ConnectionType, connection.Tools.ConnectionSubType);
            if (sessionToolConnectionTypeDescriptor == null)
            {
                return false;
            }
            return sessionToolConnectionTypeDescriptor.IsQuickScriptSupported;
        }

        public static bool IsSupported(ToolConnection connection)
        {
            SessionToolConnectionTypeDescriptor sessionToolConnectionTypeDescriptor = Find(connection.ConnectionType, connection.ConnectionSubType);
            // Being registered is not enough here: SupportManager must also accept the descriptor.
            // The overload below only checks registration.
            return sessionToolConnectionTypeDescriptor != null && SupportManager.IsSupported(sessionToolConnectionTypeDescriptor);
        }

        public static bool IsSupported(SessionToolConnectionType type, string subType)
        {
            return Find(type, subType) != null; 
        }

        public static Connection Prepare(Connection sessionTool, Connection connection)
        {
            if (sessionTool == null)
            {
                return null;
            }
            // Captured from the original before serialization and applied to the deserialized
            // copy, so the copy still carries this sub data after the round trip.
            ConnectionSubData connectionSubData = new ConnectionSubData(sessionTool);
            // Round-tripping through a string does two things: variable substitution runs over
            // every serialized field at once, and the result is a new Connection, leaving
            // sessionTool untouched.
            string data = SerializationManager.SaveObjectToString(sessionTool);
            // Variables are resolved against the target connection first. An entry with a
            // ParentLegacy is then resolved a second time against its own values, so anything the
            // first pass left is filled from the tool itself.
            data = VariableManager.ReplaceVariables(data, connection, 0, true);
            if (sessionTool.ParentLegacy != null)
            {
                data = VariableManager.ReplaceVariables(data, sessionTool, 0, true); 
            }
            // A failed load gives null to the caller.
            Connection resolvedTool = SerializationManager.LoadObjectFromString<Connection>(data);
            if (resolvedTool == null)
            {
                return null;
            }
            connectionSubData.Restore(resolvedTool);
            // Credentials come from the target connection and override whatever the tool held, so
            // connection must not be null here.
            resolvedTool.Tools.UserName = connection.Tools.UserName;
            resolvedTool.Tools.Domain = connection.Tools.Domain;
            resolvedTool.Tools.Password = connection.Tools.Password;

            // Tools with a ParentLegacy keep the original ID on the copy. Others keep whatever ID
            // came back from deserialization.
            if (sessionTool.ParentLegacy != null)
            {
                resolvedTool.ID = sessionTool.ID;
            }
            return resolvedTool;
        }

        private static void Load()
        {
            // When two descriptors share a type and sub-type, registration order decides which one
            // Find returns.
            SessionToolTypeManager.descriptors.Add(new JavaScriptSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new CommandLineSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new TemplateSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new PSExecSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new PowerShellSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new PowerShellLocalSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new VBScriptSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new MacroSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new JitbitMarcoRecorderSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new AutoITSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new AutoHotKeySessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new WaspSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new WMISessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new DatabaseQuerySessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new AppleScriptSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new SSHCommandLineSessionToolConnectionTypeDescriptor());
            SessionToolTypeManager.descriptors.Add(new ReportSessionToolConnectionTypeDescriptor());
        } 
    } 
} 
