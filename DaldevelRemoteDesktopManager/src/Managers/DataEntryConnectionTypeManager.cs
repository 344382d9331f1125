using Daldevel.RemoteDesktopManager.Business;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Registry of the data entry kinds, their templates, the host and credentials of a data
    /// entry, and the usage records (Touch*) of its values.
    /// </summary>
    public static class DataEntryConnectionTypeManager
    {
        private static readonly List<DataEntryConnectionTypeDescriptor> descriptors = new List<DataEntryConnectionTypeDescriptor>
        {
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.Windows, "Windows Account", "Windows"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.OSX, "macOS Account", "Mac"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.Android, "Android", "Android"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.WebService, "Web Service", "Web"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.Wiki, "Wiki", "Web"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.Outlook, "Outlook", "Outlook"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.Excel, "Excel", "Excel"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.MySQL, "MySQL", "MySQL"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.SQLServer, "SQL Server", "SQLServer"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.SSMS, "SQL Server Management Studio", "SqlServerManagement"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.KeePass, "KeePass", "Keepass"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.LastPass, "LastPass", "LastPass"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.Bitwarden, "Bitwarden", "Bitwarden"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.AzureKeyVault, "Azure Key Vault", "AzureKeyVault"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.HashiCorpVault, "HashiCorp Vault", "HashiCorpVault"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.AmazonAWSSecretManager, "AWS Secrets Manager", "Cloud"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.SalesForce, "Salesforce", "Cloud"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.ServiceNow, "ServiceNow", "Services"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.BMC_Remedy, "BMC Remedy", "Services"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.SpiraTest, "SpiraTest", "Account"),
            new DataEntryConnectionTypeDescriptor(DataEntryConnectionType.Builder, "Builder", "Account"),
        };

        /// <summary>
        /// A copy, so callers cannot change the registry.
        /// </summary>
        public static DataEntryConnectionTypeDescriptor[] Descriptors => descriptors.ToArray();

        /// <summary>
        /// One template per registered kind, named after it.
        /// </summary>
        public static DataEntryTemplate[] Templates
        {
            get
            {
                return descriptors.Select(d => new DataEntryTemplate { Name = d.Name, ConnectionType = d.ConnectionType, SubConnectionType = d.SubType }).ToArray();
            }
        }

        public static Connection CreateConnection(DataEntryTemplate dataEntryTemplate)
        {
            Connection connection = new Connection { ConnectionType = ConnectionType.DataEntry, Name = dataEntryTemplate.Name };
            connection.DataEntry.ConnectionTypes.Add(new DataEntryConnectionTypeInfo { DataEntryConnectionType = dataEntryTemplate.ConnectionType, SubConnectionType = dataEntryTemplate.SubConnectionType });
            return connection;
        }

        public static Connection CreateConnection(DataEntryConnectionType connectionType)
        {
            DataEntryConnectionTypeDescriptor descriptor = Find(connectionType, null);
            return CreateConnection(new DataEntryTemplate { Name = descriptor?.Name ?? connectionType.ToString(), ConnectionType = connectionType });
        }

        /// <summary>
        /// First descriptor of the kind whose sub-type matches, case-insensitively, null equal to
        /// empty; null when none.
        /// </summary>
        public static DataEntryConnectionTypeDescriptor Find(DataEntryConnectionType connectionType, string connectionSubType)
        {
            foreach (DataEntryConnectionTypeDescriptor descriptor in descriptors)
            {
                if (descriptor.ConnectionType == connectionType && descriptor.SubType.NullToEmpty().ToUpper() == connectionSubType.NullToEmpty().ToUpper())
                {
                    return descriptor;
                }
            }
            return null;
        }

        /// <summary>
        /// A data entry has no full-screen view; it is shown in its tab instead.
        /// </summary>
        public static ConnectionDisplayMode GetDataEntryDisplayMode(ConnectionDisplayMode displayMode)
        {
            return displayMode == ConnectionDisplayMode.Fullscreen ? ConnectionDisplayMode.DockedInTheTab : displayMode;
        }

        /// <summary>
        /// The data entry's enabled actions that copy a value to the clipboard; empty for any
        /// other entry.
        /// </summary>
        public static ConnectionCustomAction[] GetEnabledClipboardCustomAction(Connection connection)
        {
            if (!IsDataEntry(connection))
            {
                return new ConnectionCustomAction[0];
            }
            return connection.DataEntry.CustomActions.Where(a => a.Enabled && a.CopyToClipboard).ToArray();
        }

        public static string GetHost(Connection connection)
        {
            return IsDataEntry(connection) ? connection.DataEntry.Host : null;
        }

        public static string GetHostDomain(Connection connection)
        {
            return IsDataEntry(connection) ? connection.DataEntry.Domain : null;
        }

        public static string GetHostPassword(Connection connection)
        {
            return IsDataEntry(connection) ? connection.DataEntry.Password : null;
        }

        public static int GetHostPort(Connection connection)
        {
            return IsDataEntry(connection) ? connection.DataEntry.Port : 0;
        }

        public static string GetHostUserName(Connection connection)
        {
            return IsDataEntry(connection) ? connection.DataEntry.UserName : null;
        }

        /// <summary>
        /// "host:port" when a port is set, else the host alone.
        /// </summary>
        public static string GetHostWithPort(Connection connection)
        {
            string host = GetHost(connection);
            int port = GetHostPort(connection);
            return string.IsNullOrEmpty(host) || port <= 0 ? host : host + ":" + port;
        }

        public static string GetTypeID(DataEntryConnectionType connectionType, string connectionSubType)
        {
            return connectionType.ToString() + connectionSubType;
        }

        public static void SuppliedLoginCredentials(Connection connection, OpenSessionComment comment)
        {
            Touch(connection, ConnectionLogMessage.SuppliedLoginCredentials, comment, null);
        }

        public static void TouchCopyConnectionString(Connection connection, OpenSessionComment prompt)
        {
            Touch(connection, ConnectionLogMessage.CopyConnectionString, prompt, null);
        }

        public static void TouchCopyCustomData(Connection connection, string customDataLabel, OpenSessionComment prompt, ConnectionLogMessage logMessage)
        {
            Touch(connection, logMessage, prompt, customDataLabel);
        }

        public static void TouchCopyDomain(Connection connection, OpenSessionComment prompt, string description, Connection credentialConnection)
        {
            Touch(credentialConnection ?? connection, ConnectionLogMessage.CopyDomain, prompt, description);
        }

        public static void TouchCopyPassword(Connection connection, OpenSessionComment prompt, string description, Connection credentialConnection)
        {
            Touch(credentialConnection ?? connection, ConnectionLogMessage.CopyPassword, prompt, description);
        }

        public static void TouchCopyUserName(Connection connection, OpenSessionComment prompt, string description, Connection credentialConnection)
        {
            Touch(credentialConnection ?? connection, ConnectionLogMessage.CopyUserName, prompt, description);
        }

        public static void TouchCredentialUsed(Connection credential, Connection connection, CredentialRepositoryDestination destination)
        {
            Touch(credential, ConnectionLogMessage.CredentialUsed, null, connection?.Name + " (" + destination + ")");
        }

        public static void TouchExecuteTypingMacro(Connection connection, OpenSessionComment prompt)
        {
            Touch(connection, ConnectionLogMessage.ExecuteTypingMacro, prompt, null);
        }

        public static void TouchLoginCredentials(Connection connection, OpenSessionComment prompt)
        {
            Touch(connection, ConnectionLogMessage.LoginCredentials, prompt, null);
        }

        public static void TouchViewPassword(Connection connection, OpenSessionComment prompt, string description, Connection credentialConnection)
        {
            Touch(credentialConnection ?? connection, ConnectionLogMessage.ViewPassword, prompt, description);
        }

        /// <summary>
        /// Writes one usage record: the action, the entry, the detail and the user's comment.
        /// </summary>
        private static void Touch(Connection connection, ConnectionLogMessage message, OpenSessionComment comment, string description)
        {
            if (connection == null)
            {
                return;
            }
            string text = message + ": " + connection.Name + " (" + connection.ID + ")";
            if (!string.IsNullOrEmpty(description))
            {
                text += " - " + description;
            }
            if (!string.IsNullOrEmpty(comment?.Comment))
            {
                text += " - " + comment.Comment;
            }
            LogManager.LogDebug(text, DebugLevel.Info);
        }

        private static bool IsDataEntry(Connection connection)
        {
            return connection != null && connection.ConnectionType == ConnectionType.DataEntry;
        }
    }
}
