using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The data entry kinds, their templates, and the usage records of data entry values.
    /// </summary>
    public interface IDataEntryConnectionTypeService : IBaseConnectionTypeService<DataEntryConnectionType, DataEntryConnectionTypeDescriptor>
    {
        DataEntryTemplate[] Templates { get; }

        Connection CreateConnection(DataEntryTemplate dataEntryTemplate);

        Connection CreateConnection(DataEntryConnectionType connectionType);

        ConnectionDisplayMode GetDataEntryDisplayMode(ConnectionDisplayMode displayMode);

        ConnectionCustomAction[] GetEnabledClipboardCustomAction(Connection connection);

        string GetTypeID(DataEntryConnectionType connectionType, string connectionSubType);

        void SuppliedLoginCredentials(Connection connection, OpenSessionComment comment);

        void TouchCopyConnectionString(Connection connection, OpenSessionComment prompt);

        void TouchCopyCustomData(Connection connection, string customDataLabel, OpenSessionComment prompt = null, ConnectionLogMessage logMessage = ConnectionLogMessage.CopyString);

        void TouchCopyCustomData(Connection connection, string customDataLabel);

        void TouchCopyDomain(Connection connection, OpenSessionComment prompt, string description);

        void TouchCopyPassword(Connection connection, OpenSessionComment prompt, string description);

        void TouchCopyUserName(Connection connection, OpenSessionComment prompt, string description);

        void TouchCredentialUsed(Connection credential, Connection connection, CredentialRepositoryDestination destination);

        void TouchExecuteTypingMacro(Connection connection, OpenSessionComment prompt);

        void TouchLoginCredentials(Connection connection, OpenSessionComment prompt);

        void TouchViewPassword(Connection connection, OpenSessionComment prompt, string description = "");
    }
}
