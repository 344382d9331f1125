/*
 * Serves data entry connection types and templates, and the touch actions that copy or reveal
 * their fields, by forwarding to the static DataEntryConnectionTypeManager. It derives from
 * BaseConnectionTypeService and overrides the descriptor, lookup and host accessors, so code
 * holding the base type also reaches the manager. The class keeps no fields; all state lives in
 * the manager. Some overrides accept flags that are not passed on, and some touch methods append a
 * fixed null argument.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class DataEntryConnectionTypeService : BaseConnectionTypeService<DataEntryConnectionType, DataEntryConnectionTypeDescriptor>, IDataEntryConnectionTypeService
    {
        /// <summary>
        /// Because this is an override, calls made through a BaseConnectionTypeService reference
        /// also get the manager's data entry descriptors.
        /// </summary>
        public override IConnectionTypeDescriptor[] Descriptors
        {
            get
            {
                return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.Descriptors;
            }
        }
        public override string ServiceName
        {
            get
            {
                return "DataEntryConnectionTypeService";
            }
        }
        public DataEntryTemplate[] Templates
        {
            get
            {
                return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.Templates;
            }
        }
        /// <summary>
        /// Builds a new Connection from a template. The overload taking a DataEntryConnectionType
        /// builds one from the type alone, and the compiler picks between them by argument type.
        /// </summary>
        public Connection CreateConnection(DataEntryTemplate dataEntryTemplate)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.CreateConnection(dataEntryTemplate);
        }
        public override DataEntryConnectionTypeDescriptor Find(DataEntryConnectionType connectionType, string connectionSubType)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.Find(connectionType, connectionSubType);
        }
        public Connection CreateConnection(DataEntryConnectionType connectionType)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.CreateConnection(connectionType);
        }
        /// <summary>
        /// Maps a general display mode to the one used for data entries; the mapping rule lives in
        /// the manager.
        /// </summary>
        public ConnectionDisplayMode GetDataEntryDisplayMode(ConnectionDisplayMode displayMode)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.GetDataEntryDisplayMode(displayMode);
        }
        public ConnectionCustomAction[] GetEnabledClipboardCustomAction(Connection connection)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.GetEnabledClipboardCustomAction(connection);
        }
        /// <summary>
        /// Only the connection is forwarded, so passing resolve as true or false gives the same
        /// host. As with any C# override, an omitted resolve takes the default declared on the
        /// caller's static type, which may be a different default.
        /// </summary>
        public override string GetHost(Connection connection, bool resolve = false)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.GetHost(connection);
        }
        /// <summary>
        /// resolving is required by the override but is not passed on, so the domain returned does
        /// not depend on it.
        /// </summary>
        public override string GetHostDomain(Connection connection, bool resolving = true)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.GetHostDomain(connection);
        }
        /// <summary>
        /// resolveMode is likewise not forwarded, so every credential resolve mode gets the same
        /// password from the manager.
        /// </summary>
        public override string GetHostPassword(Connection connection, CredentialResolveMode resolveMode = CredentialResolveMode.AllowCredentialRepository)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.GetHostPassword(connection);
        }
        public override int GetHostPort(Connection connection)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.GetHostPort(connection);
        }
        /// <summary>
        /// resolving is not forwarded here either; only the connection reaches the manager.
        /// </summary>
        public override string GetHostUserName(Connection connection, bool resolving = true)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.GetHostUserName(connection);
        }
        public override string GetHostWithPort(Connection connection)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.GetHostWithPort(connection);
        }
        public string GetTypeID(DataEntryConnectionType connectionType, string connectionSubType)
        {
            return Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.GetTypeID(connectionType, connectionSubType);
        }
        public void SuppliedLoginCredentials(Connection connection, OpenSessionComment comment)
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.SuppliedLoginCredentials(connection, comment);
        }
        public void TouchCopyConnectionString(Connection connection, OpenSessionComment prompt)
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.TouchCopyConnectionString(connection, prompt);
        }
        /// <summary>
        /// A call with just a connection and a label binds to the two-parameter overload below,
        /// because C# prefers a candidate that needs no omitted optional arguments. Both paths send
        /// a null prompt and ConnectionLogMessage.CopyString, so the outcome is the same.
        /// </summary>
        public void TouchCopyCustomData(Connection connection, string customDataLabel, OpenSessionComment prompt = null, ConnectionLogMessage logMessage = ConnectionLogMessage.CopyString)
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.TouchCopyCustomData(connection, customDataLabel, prompt, logMessage);
        }
        public void TouchCopyCustomData(Connection connection, string customDataLabel)
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.TouchCopyCustomData(connection, customDataLabel, null, ConnectionLogMessage.CopyString);
        }
        /// <summary>
        /// The domain, password and user name copy methods forward the prompt and description and
        /// add a null fourth argument that callers of this service cannot set.
        /// </summary>
        public void TouchCopyDomain(Connection connection, OpenSessionComment prompt, string description)
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.TouchCopyDomain(connection, prompt, description, null);
        }
        public void TouchCopyPassword(Connection connection, OpenSessionComment prompt, string description)
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.TouchCopyPassword(connection, prompt, description, null);
        }
        public void TouchCopyUserName(Connection connection, OpenSessionComment prompt, string description)
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.TouchCopyUserName(connection, prompt, description, null);
        }
        /// <summary>
        /// The credential entry and the connection it was used for are separate arguments and are
        /// passed on in that order, along with the destination.
        /// </summary>
        public void TouchCredentialUsed(Connection credential, Connection connection, CredentialRepositoryDestination destination)
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.TouchCredentialUsed(credential, connection, destination);
        }
        public void TouchExecuteTypingMacro(Connection connection, OpenSessionComment prompt)
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.TouchExecuteTypingMacro(connection, prompt);
        }
        public void TouchLoginCredentials(Connection connection, OpenSessionComment prompt)
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.TouchLoginCredentials(connection, prompt);
        }
        /// <summary>
        /// description defaults to an empty string rather than null, and the same fixed null fourth
        /// argument is appended as in the copy methods.
        /// </summary>
        public void TouchViewPassword(Connection connection, OpenSessionComment prompt, string description = "")
        {
            Daldevel.RemoteDesktopManager.Managers.DataEntryConnectionTypeManager.TouchViewPassword(connection, prompt, description, null);
        }
    }
}
