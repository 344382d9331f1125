/*
 * Moves connections between files and the current vault: it loads XML data-source files,
 * unprotects and deserializes RDX vault exports, builds RDP connections from .rdp text, and writes
 * password-protected CSV-in-zip or HTML exports. ImportOrLinkFiles splits file names into imported
 * and linked sets, gathers connections from each, stamps the current engine's repository ID on
 * them and saves them through one holder. Vault export filters the visible connections, clones
 * those that need changing, logs once and wraps the result with ConvertToRDMVaultExport. CSV
 * export runs two passes over the connections: the first builds the column list, the second fills
 * the rows. Session import add-ons live in the shared sessionImportAddOns collection, which
 * RegisterAddOn appends to and ImportAddOns copies.
 */
using System; 
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Daldevel.Compression;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business.Entities;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.Utils;
using RemoteDesktopManager;
using RemoteDesktopManager.AddOn;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImportExportManager
    {
        #region Public Methods

        /// <summary>
        /// Returns null for an empty or missing path and for any load failure. Otherwise it returns
        /// the DataSources held by the loaded DataSourceExporter.
        /// </summary>
        public static BaseConnectionDataSource[] ImportDataSource(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return null;
            }

            DataSourceExporter exporter = null;

            try
            {
                fileName = FileManager.GetFullPath(fileName);
                // Invalid XML gives null rather than an exception: it takes the same message.
                exporter = (DataSourceExporter)SerializationManager.LoadObjectFromFile(fileName, typeof(DataSourceExporter)) ?? throw new InvalidDataException(fileName);
            }
            catch (Exception ex)
            {
                // Loader exceptions and a null load result both end up here. The error is logged
                // without a prompt, and the user sees only the short file name. exporter stays
                // null, so the method returns null.
                LogManager.LogSilentError(ex);
                UIManager.ShowErrorMessage(string.Format(MsgResources.UnableToImportTheFileX, Path.GetFileName(fileName)));
            }

            if (exporter == null)
            {
                return null;
            }

            return exporter.DataSources;
        }

        /// <summary>
        /// Only connections whose password the user may view and that the user may edit are
        /// exported. The export is built from RepositoryManager.Repository, not from the vault
        /// argument.
        /// </summary>
        public static RDMVaultExport GetRDMExportStringForCurrentVault(IExportModeResult exportSelectMode, RepositoryEntity vault, RDMVaultExport[] rdmVaultExports, bool isLastVault, SerializationFormat serializationFormat = SerializationFormat.Json)
        {
            var connectionsFinal = ConnectionManager.Connections.Where(c => ActionManager.CanViewPassword(c) && SecurityManager.EnableEdit(c)).ToList();

            var engine = EngineCurrencyManager.CurrentUIEngine;

            // Connections that allow password variables are deep-cloned before the flag is cleared
            // below, so the live connections keep their setting. Connections whose flag is already
            // false pass through uncloned, so the ForEach only changes clones.
            connectionsFinal = connectionsFinal.Select(c =>
            {
                if (c.AllowPasswordVariable)
                {
                    return c.Clone(true, true);
                }

                return c;
            }).ToList();

            connectionsFinal.ForEach(c =>
            {
                c.AllowPasswordVariable = false;
            });

            // An empty selection returns null before anything is logged, so an export with nothing
            // to write leaves no log entry.
            if (connectionsFinal.IsNullOrEmpty() || connectionsFinal.Count == 0)
            {
                return null;
            }

            // Maps the serialization format to a log format. RDYX logs as Rdm, RDJX logs as Json,
            // and every other value logs as Unspecified. That includes the default Json argument,
            // which therefore logs as Unspecified.
            var format = serializationFormat == SerializationFormat.RDYX ? LogConnectionExportedFormat.Rdm :
                            serializationFormat == SerializationFormat.RDJX ? LogConnectionExportedFormat.Json :
                            LogConnectionExportedFormat.Unspecified;

            // One summary entry is written for the whole export. A master key counts as present
            // when its string is non-empty.
            LogManager.LogExportAll(exportSelectMode.IncludeCredentials, !string.IsNullOrEmpty(exportSelectMode.MasterKey), format, engine);

            // Shortcuts are kept and related items are left out. The other choices come straight
            // from the user's export mode, with the master key carried as a SecureString.
            var connectionExportSettings = new ConnectionExportSettings
            {
                ExcludeShortcuts = false,
                ExportSerializationFormat = serializationFormat,
                IncludeAttachments = exportSelectMode.IncludeAttachments,
                IncludeCredentials = exportSelectMode.IncludeCredentials,
                IncludeDocumentation = exportSelectMode.IncludeDocumentation,
                IncludeRelated = false,
                LogExport = false,
                MasterKey = exportSelectMode.MasterKey.ToSecureString(),
                RemoveAllGroups = exportSelectMode.RemoveAllFolders,
                Version = exportSelectMode.ExportFileVersion,
                RememberFavorites = exportSelectMode.IncludeFavorite
            };
            
            // false turns off the wait-progress argument for this conversion.
            return ConvertToRDMVaultExport(RepositoryManager.Repository, connectionsFinal.ToArray(), connectionExportSettings, false);
        }

        /// <summary>
        /// Returns null on an empty name, an invalid file, a failed unprotect, unparseable data or
        /// a too-recent version. Only the invalid-file, parse and version cases show a message
        /// here.
        /// </summary>
        public static RDMVaultExport[] DeserializeRDXFile(string fileName, string masterkey = null)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            fileName = FileManager.GetFullPath(fileName);

            // The file is checked after its path is made absolute. The error shows only the short
            // name, so "C:\\x\\a.rdx" is reported as "a.rdx".
            if (!FileUtils.FileIsValid(fileName))
            {
                var shortFileName = Path.GetFileName(fileName);
                UIManager.ShowErrorMessage(string.Format(MsgResources.TheFileXisEmptyOrInvalid, shortFileName));
                return null;
            }

            string data = FileUtils.ReadAllText(fileName);

            // The file text is decrypted with the given master key, which may be null. A null
            // result ends the import with null, and this method shows no message for that case.
            data = Unprotect(data, masterkey);
            if (data == null)
            {
                return null;
            }
            
            RDMVaultExport[] rdmVaultExports;

            try
            {
                // Invalid XML gives null rather than an exception: it takes the same message.
                rdmVaultExports = (RDMVaultExport[])SerializationManager.LoadObjectFromString(data, typeof(RDMVaultExport[])) ?? throw new InvalidDataException(fileName);
            }
            catch (Exception ex)
            {
                // A parse failure is logged at debug level, unlike ImportDataSource, which logs a
                // silent error. The user gets a generic invalid-RDX message.
                LogManager.LogDebug(ex);
                UIManager.ShowErrorMessage(MsgResources.UnableToImportTheDataPleaseMakeSureTheFileIsAValidRDXFile);
                return null;
            }

            // Only the first vault's version is checked. ConvertToRDMVaultExport writes Version 2,
            // so its own output passes, while Version 3 is rejected with a newer-version message.
            // An empty array skips the check and is returned as is.
            if (!rdmVaultExports.IsNullOrEmpty() && rdmVaultExports[0].RDMExport.Version > 2)
            {
                UIManager.ShowErrorMessage(MsgResources.UnableToImportTheDataMoreRecentVersionOfRDM);
                return null;
            }

            return rdmVaultExports;
        }
        
        /// <summary>
        /// Collects the connections whose Host equals the IP or the computer name, ignoring case.
        /// The else-if adds a connection at most once even when both match. When both arguments are
        /// null or empty, the result is an empty array.
        /// </summary>
        public static Connection[] ExistConnectionList(string computer, string ip)
        {
            List<Connection> connectionItemList = [];

            foreach (Connection connection in ConnectionManager.Connections)
            {
                string host = connection.Host;

                if (!string.IsNullOrEmpty(ip) && host.AreCaseInsensitiveEquals(ip))
                {
                    connectionItemList.Add(connection);
                }
                else if (!string.IsNullOrEmpty(computer) && host.AreCaseInsensitiveEquals(computer))
                {
                    connectionItemList.Add(connection);
                }
            }

            return connectionItemList.ToArray();
        }

        /// <summary>
        /// Returns false when the connection manager is not ready, the list is null, the
        /// subscription has expired, splitting fails or no connections come out. It returns true
        /// only after a save.
        /// </summary>
        public static bool ImportOrLinkFiles(IEnumerable<string> fileNames, string currentGroup, bool? forcelinkRDP = null, string specifiedGroup = null)
        {
            if (!ConnectionManager.IsReady || fileNames == null)
            {
                return false;
            }

            if (ConnectionManager.DataSource?.IsExpired == true)
            {
                UIManager.ShowExpiredSubscriptionMessage();
                return false;
            }

            // Splits the names into files to import and files to link. forcelinkRDP is passed
            // through to that split.
            var separated = SplitImportOrLinkFiles(fileNames, out var importFilenames, out var linkFilenames, forcelinkRDP);
            if (!separated)
            {
                return false;
            }

            RDMImport holder = null;

            // holder is dereferenced directly below, so GetConnectionFiles is relied on to return
            // an object even when there is nothing to import.
            holder = GetConnectionFiles(importFilenames, currentGroup, specifiedGroup);
            var linkedConnection = GetLinkedConnectionFiles(linkFilenames, currentGroup);
            
            if (holder.Connections == null && linkedConnection == null)
            {
                return false;
            }

            // Both sides must be empty arrays to stop here. If holder.Connections is null, the ?.
            // comparison is false. With a null import result and an empty linked array, neither
            // check matches, and an empty set goes on to be saved.
            if (holder.Connections?.Length == 0 && linkedConnection != null && linkedConnection.Length == 0)
            {
                return false;
            }
            
            var connections = new List<Connection>();
            var repositoryId = EngineCurrencyManager.CurrentUIEngine.RepositoryID;

            // With a global connection manager current, connections of unsupported types are
            // dropped without notice. Otherwise every connection is kept. Either way, each kept
            // connection is moved to the current engine's repository.
            if (GlobalConnectionManager.IsCurrent)
            {
                foreach (var newConectionFromHolder in holder.Connections ?? Enumerable.Empty<Connection>())
                {
                    if (GlobalConnectionManager.IsConnectionTypeSupported(newConectionFromHolder))
                    {
                        newConectionFromHolder.RepositoryID = repositoryId;
                        connections.Add(newConectionFromHolder);
                    }
                }

                foreach (var newConectionFromHolder in linkedConnection ?? Enumerable.Empty<Connection>())
                {
                    if (GlobalConnectionManager.IsConnectionTypeSupported(newConectionFromHolder))
                    {
                        newConectionFromHolder.RepositoryID = repositoryId;
                        connections.Add(newConectionFromHolder);
                    }
                }
            }
            else
            {
                foreach (var newConectionFromHolder in holder.Connections ?? Enumerable.Empty<Connection>())
                {
                    newConectionFromHolder.RepositoryID = repositoryId;
                    connections.Add(newConectionFromHolder);
                }

                foreach (var newConectionFromHolder in linkedConnection ?? Enumerable.Empty<Connection>())
                {
                    newConectionFromHolder.RepositoryID = repositoryId;
                    connections.Add(newConectionFromHolder);
                }
            }

            // The merged list replaces the holder's connections, so linked and imported
            // connections are saved together in one call.
            holder.Connections = connections.ToArray();
            SaveImportedConnections(holder);

            return true;
        }
        
        /// <summary>
        /// Silently ignores a null add-on or one whose AddOnID is Guid.Empty. Any other add-on is
        /// appended to the shared registry.
        /// </summary>
        public static void RegisterAddOn(ISessionImportAddOn sessionImportAddOn, bool isAddOn)
        {
            if (sessionImportAddOn == null || sessionImportAddOn.AddOnID == Guid.Empty)
            {
                return;
            }

            sessionImportAddOns.Add(sessionImportAddOn);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Appends to list the connections that the listed entries refer to. These are credential
        /// connections and, for VPN, an existing session, so the export carries what the entries
        /// need.
        /// </summary>
        internal static void ExportRelatedConnections(List<Connection> list, List<Connection> subConnections, bool includeCredentials = true)
        {
            if (list == null)
            {
                return;
            }

            // Iterates over a snapshot because the loop appends to list. Entries added during the
            // loop are not themselves scanned, so links are followed one level only. The one
            // exception is the VPN session's own credential, added below.
            foreach (Connection c in list.ToArray())
            {
                // Each credential reference of c (its own, the RDP gateway, data entry, tools and
                // run-as) is handed to AddLinkedConnection together with the list it may append
                // to.
                AddLinkedConnection(c.CredentialConnectionID, list);
                AddLinkedConnection(c.RDP.GatewayCredentialConnectionID, list);
                AddLinkedConnection(c.DataEntry.CredentialConnectionID, list);
                AddLinkedConnection(c.Tools.CredentialConnectionID, list);
                AddLinkedConnection(c.RunAsConnection.CredentialConnectionID, list);

                // A VPN that reuses an existing session adds that session, looked up through the
                // data-source engine. It is added only when no entry with the same ID is already
                // in the list.
                var existingSessionId = c.VPN.ExistingSessionID;
                if (!string.IsNullOrEmpty(existingSessionId))
                {
                    var existingSession = EngineCurrencyManager.DataSourceEngine.FindConnection(existingSessionId);

                    if (existingSession != null && !list.Exists((item) => item.ID == existingSession.ID))
                    {
                        // A clone is exported so that clearing credentials below never touches
                        // the live session.
                        var existingSessionCopy = existingSession.Clone(true, true);
                        list.Add(existingSessionCopy);

                        if (!includeCredentials)
                        {
                            ClearCredentials(existingSessionCopy);
                        }

                        // Uses the live session's credential ID, which the clone shares, so the
                        // session's credential is pulled in even though the clone itself is never
                        // scanned.
                        AddLinkedConnection(existingSession.CredentialConnectionID, list);
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds the CSV values for each data-entry type of c. Alarm, other and door-code types get
        /// rows of their own, one per descriptor row count. Other known types write into the
        /// caller's csvRow. Each return leaves only the current type's lambda, so a null value
        /// array skips that type's remaining rows while later types still run.
        /// </summary>
        private static void FillCsvExportDataForDataEntry(Connection c, Csv csv, List<string> mappings, Dictionary<DataEntryConnectionTypeDescriptor, string[]> dataEntryConnectionTypeDescriptors, int rowCount, CsvRow csvRow) 
        {
            c.DataEntry.ConnectionTypes.ForEach(connectionType => {
                var dataEntryConnectionTypeDescriptor = DataEntryConnectionTypeManager.Find(connectionType.DataEntryConnectionType, connectionType.SubConnectionType);
                if (dataEntryConnectionTypeDescriptor is DataEntryAlarmConnectionTypeDescriptor 
                        || dataEntryConnectionTypeDescriptor is DataEntryOtherConnectionTypeDescriptor
                        || dataEntryConnectionTypeDescriptor is DataEntryDoorCodeConnectionTypeDescriptor)
                {
                    // When this is the entry's only type, the base row the caller just added is
                    // removed first. Without that, an extra row holding only the base columns
                    // would precede the type's own rows.
                    if (c.DataEntry.ConnectionTypes.Count == 1)
                    {
                        csv.DeleteLastRow();
                    }

                    int csvRowCount = ImportExportManager.GetCsvRowCount(c, dataEntryConnectionTypeDescriptor);

                    for (int i = 0; i < csvRowCount; i++)
                    {
                        var rowInstance = new CsvRow(mappings.Count);
                        AddBaseCSVRow(c, rowInstance, csv);
                        string[] values = dataEntryConnectionTypeDescriptor.GetCsvValues(c, i);
                        if (values == null)
                            return;        
                        AssignColumnValues(dataEntryConnectionTypeDescriptors[dataEntryConnectionTypeDescriptor], mappings, values, rowInstance);
                    }
                }
                else if (dataEntryConnectionTypeDescriptor != null)
                {
                    string[] values = dataEntryConnectionTypeDescriptor.GetCsvValues(c, rowCount);
                
                    if (values == null)
                        return;
                    AssignColumnValues(dataEntryConnectionTypeDescriptors[dataEntryConnectionTypeDescriptor], mappings, values, csvRow);
                }
            });
        }
        
        /// <summary>
        /// Returns 1 by default. A credential resolver uses its descriptor's count, or 0 when no
        /// descriptor is found, which makes the caller emit no rows for it. Other connections use
        /// the given descriptor's count, or 1 when none is passed.
        /// </summary>
        private static int GetCsvRowCount(Connection connection, DataEntryConnectionTypeDescriptor dataEntryConnectionTypeDescriptor = null)
        {
            int res = 1;
            if (connection.ConnectionType == ConnectionType.CredentialResolver)
            {
                var credentialResolverConnectionTypeDescriptor = CredentialTypeManager.Find(connection);
                if (credentialResolverConnectionTypeDescriptor != null)
                {
                    res = credentialResolverConnectionTypeDescriptor.GetCsvRowCount(connection);
                }
                else
                {
                    res = 0;
                }
            }
            else
            {
                if (dataEntryConnectionTypeDescriptor != null)
                {
                    res = dataEntryConnectionTypeDescriptor.GetCsvRowCount(connection);
                }
            }

            return res;
        }

        /// <summary>
        /// Asks the user for the XML master key. Canceling returns null, while confirming returns
        /// the entered key as typed.
        /// </summary>
        private static string GetMasterKey()
        {
            var masterKeyResult = UIService.ShowXmlMasteyKeyLogin();

            if (masterKeyResult.Canceled)
            {
                return null;
            }

            return masterKeyResult.MasterKey;
        }

        #endregion

        #region Import/Export Add-Ons Methods

        /// <summary>
        /// Returns a fresh array, so callers cannot change the registry through it.
        /// </summary>
        public static ISessionImportAddOn[] ImportAddOns
        {
            get { return sessionImportAddOns.ToArray(); }
        }

        /// <summary>
        /// Creates an RDPConfigured connection and feeds each line of the .rdp text to
        /// ParseRDPLine. ParseRDPLine may set the connection's fields and the screen-size values
        /// passed by ref. A null rdpContent makes the StringReader throw.
        /// </summary>
        public static Connection BuildRDPConnection(string rdpContent, bool applyRDMDefaultOptions)
        {
            var newConnection = ConnectionManager.CreateConnectionInstance(ConnectionType.RDPConfigured, false, applyRDMDefaultOptions);
            bool remoteScreenSizeEmpty = true;
            int width = 0;
            int height = 0;

            using (var reader = new StringReader(rdpContent))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    ParseRDPLine(line, newConnection, ref remoteScreenSizeEmpty, ref width, ref height);
                }
            }

            // LoadScreenSizes runs only when parsing left the screen size marked empty. It uses
            // whatever width and height were collected, which stay 0 and 0 if no line set them.
            if (remoteScreenSizeEmpty)
                LoadScreenSizes(newConnection, width, height);

            return newConnection;
        }
        
        /// <summary>
        /// Returns null for a null vault or when PrepareExportToRDMString fails. That method fills
        /// the three lists with the connections, attachments and documentation pages to export.
        /// </summary>
        public static RDMVaultExport ConvertToRDMVaultExport(RepositoryEntity vault, Connection[] connections, ConnectionExportSettings connectionExportSettings, bool showWaitProgress = true)
        {
            if (vault == null)
            {
                return null;
            }
            
            List<Connection> allConnections = new List<Connection>();
            List<AttachmentItem> attachments = new List<AttachmentItem>();
            List<ConnectionHandbookPage> wikiItems = new List<ConnectionHandbookPage>();

            if (!PrepareExportToRDMString(allConnections, attachments, wikiItems, connections, connectionExportSettings))
            {
                return null;
            }

            // Version 2 is the highest version DeserializeRDXFile accepts. The database ID is
            // written both here and on the vault wrapper.
            RDMExport rdmExport = new RDMExport()
            {
                Version = 2,
                AttachmentItems = attachments.ToArray(),
                ConnectionHandbookPages = wikiItems.ToArray(),
                Connections = allConnections.ToArray(),
                DatabaseID = DataSourceManager.DBID
            };

            return new RDMVaultExport()
            {
                DatabaseID = DataSourceManager.DBID,
                VaultID = vault.ID.ToString(),
                VaultName = vault.Name,
                VaultDescription = vault.Description,
                VaultAllowOffline = vault.IsAllowedOffline,
                RDMExport = rdmExport
            };
        }

        #endregion

        #region Export / Exist / Import Methods

        /// <summary>
        /// Uses the same host matching as ExistConnectionList but returns the matching names joined
        /// with ", ". For example, matches "A" and "B" give "A, B", and no match gives an empty
        /// string. Two connections with the same name appear twice.
        /// </summary>
        public static string ExistList(string computer, string ip)
        {
            List<string> connectionItemList = [];

            foreach (Connection connection in ConnectionManager.Connections)
            {
                string host = connection.Host;

                if (!string.IsNullOrEmpty(ip) && host.AreCaseInsensitiveEquals(ip))
                {
                    connectionItemList.Add(connection.Name);
                }
                else if (!string.IsNullOrEmpty(computer) && host.AreCaseInsensitiveEquals(computer))
                {
                    connectionItemList.Add(connection.Name);
                }
            }

            return connectionItemList.Count != 0 ? string.Join(", ", connectionItemList.ToArray()) : string.Empty;
        }
        
        /// <summary>
        /// Exports the connections as CSV text inside a password-protected zip at fileName. Lacking
        /// export rights returns silently, while a missing password shows a message first.
        /// </summary>
        public static void ExportConnectionToCsvFile(IEnumerable<Connection> connections, string fileName, string password)
        {
            if (!SecurityManager.CanExport)
            {
                return;
            }

            if (string.IsNullOrEmpty(password))
            {
                UIManager.ShowErrorMessage(MsgResources.ThePasswordIsRequired);
                return;
            }

            Csv csv = new Csv();

            // These nine base columns always come first, in this order. Type-specific columns
            // follow, and WebUrl is added last.
            List<string> mappings = new List<string>();
            mappings.Add("ConnectionType");
            mappings.Add("ConnectionSubType");
            mappings.Add("SubMode");
            mappings.Add("Name");
            mappings.Add("Group");
            mappings.Add("Description");
            mappings.Add("Keywords");
            mappings.Add("Expiration");
            mappings.Add("Parent");

            var dataEntryConnectionTypeDescriptors = new Dictionary<DataEntryConnectionTypeDescriptor, string[]>();
            var credentialConnectionTypeDescriptors = new Dictionary<CredentialResolverConnectionTypeDescriptor, string[]>();
            var connectionTypeDescriptors = new Dictionary<ConnectionTypeDescriptor, string[]>();
            // Components are removed before children are expanded. Each parent's sorted children
            // follow it directly, and those children are not filtered for the Component type.
            connections = connections.Where(c => c.ConnectionType != ConnectionType.Component).ToList();

            var allConnections = new List<Connection>();
            connections.ForEach(c =>
            {
                allConnections.Add(c);

                if (c.HasChildrenLegacy == true)
                {
                    allConnections.AddRange(c.GetChildrenSorted());
                }
            });

            connections = allConnections.ToList();

            // Passwords and sensitive fields are resolved once, before both passes, so the column
            // and value passes see the same data.
            ActionManager.ResolveSensitivesAndPasswords(connections);

            // First pass: gathers columns per descriptor. Each dictionary keeps the longest column
            // array seen for a descriptor. For example, if one connection yields 3 columns and a
            // later one yields 5, the stored array becomes the 5-column one. AssignColumnValues
            // later places values by that stored array.
            connections.ForEach(c => {
                if (c.ConnectionType == ConnectionType.CredentialResolver)
                {
                    var credentialResolverConnectionTypeDescriptor = CredentialTypeManager.Find(c);
                    if (credentialResolverConnectionTypeDescriptor != null)
                    {
                        var columns = credentialResolverConnectionTypeDescriptor.GetCsvColumns(c);
                        if (!credentialConnectionTypeDescriptors.Keys.Contains(credentialResolverConnectionTypeDescriptor))
                        {
                            credentialConnectionTypeDescriptors.Add(credentialResolverConnectionTypeDescriptor, columns);
                        }
                        else
                        {
                            if (columns != null && columns.Length > credentialConnectionTypeDescriptors[credentialResolverConnectionTypeDescriptor].Length)
                            {
                                credentialConnectionTypeDescriptors[credentialResolverConnectionTypeDescriptor] = columns;
                            }
                        }

                        AddColumns(columns, mappings);
                    }
                }
                else if (c.ConnectionType == ConnectionType.DataEntry)
                {
                    c.DataEntry.ConnectionTypes.ForEach(connectionTypeInfo =>
                    {
                        var dataEntryConnectionTypeDescriptor = DataEntryConnectionTypeManager.Find(connectionTypeInfo.DataEntryConnectionType, connectionTypeInfo.SubConnectionType);
                        if (dataEntryConnectionTypeDescriptor != null)
                        {
                            var columns = dataEntryConnectionTypeDescriptor.GetCsvColumns(c);
                            if (!dataEntryConnectionTypeDescriptors.Keys.Contains(dataEntryConnectionTypeDescriptor))
                            {
                                dataEntryConnectionTypeDescriptors.Add(dataEntryConnectionTypeDescriptor, columns);
                            }
                            else
                            {
                                if (columns != null && columns.Length > dataEntryConnectionTypeDescriptors[dataEntryConnectionTypeDescriptor].Length)
                                {
                                    dataEntryConnectionTypeDescriptors[dataEntryConnectionTypeDescriptor] = columns;
                                }
                            }

                            AddColumns(columns, mappings);
                        }
                    });
                }
                else
                {
                    var connectionTypeDescriptor = ConnectionTypeManager.Find(c.ConnectionType, c.ConnectionSubType);
                    if (connectionTypeDescriptor != null)
                    {
                        var columns = connectionTypeDescriptor.GetCsvColumns(c);
                        if (!connectionTypeDescriptors.Keys.Contains(connectionTypeDescriptor))
                        {
                            connectionTypeDescriptors.Add(connectionTypeDescriptor, columns);
                        }
                        else
                        {
                            if (columns != null && columns.Length > connectionTypeDescriptors[connectionTypeDescriptor].Length)
                            {
                                connectionTypeDescriptors[connectionTypeDescriptor] = columns;
                            }
                        }

                        AddColumns(columns, mappings);

                    }
                }
            });
            
            // Added after every type column, so WebUrl is always the final header.
            mappings.Add("WebUrl");

            connections.ForEach(c =>
            {
                // No descriptor is passed here, so data entries and ordinary types give one row.
                // Only credential resolvers can span several rows, or none when no resolver
                // descriptor is found.
                int rowCount = GetCsvRowCount(c);
                for (int i = 0; i < rowCount; i++)
                {
                    // Variables are expanded without replacing credentials or decoding. The result
                    // replaces c for the rest of this connection's rows.
                    c = VariableManager.ApplyVariables(replaceCredential: false, decodeVariable: false, c, 0);
                    var csvRow = new CsvRow(mappings.Count);
                    AddBaseCSVRow(c, csvRow, csv);
                    if (c.ConnectionType == ConnectionType.CredentialResolver)
                    {
                        var credentialResolverConnectionTypeDescriptor = CredentialTypeManager.Find(c);
                        if (credentialResolverConnectionTypeDescriptor != null)
                        {
                            // A password is revealed only when revealing is not disabled globally
                            // and is allowed for this connection. Otherwise the descriptor
                            // produces values without it.
                            bool revealPassword = !SecurityManager.RevealPasswordDisabled && SecurityManager.AllowRevealPassword(c);
                            string[] values = credentialResolverConnectionTypeDescriptor.GetCsvValues(c, revealPassword, i);
                            // This return leaves the ForEach lambda, so the connection's remaining
                            // rows are skipped and the export continues with the next connection.
                            if (values == null)
                                return;
                            AssignColumnValues(credentialConnectionTypeDescriptors[credentialResolverConnectionTypeDescriptor], mappings, values, csvRow);
                        }
                    }
                    else if (c.ConnectionType == ConnectionType.DataEntry)
                    {
                        FillCsvExportDataForDataEntry(c, csv, mappings, dataEntryConnectionTypeDescriptors, rowCount, csvRow);
                    }
                    else
                    {
                        var connectionTypeDescriptor = ConnectionTypeManager.Find(c.ConnectionType, c.ConnectionSubType);
                        if (connectionTypeDescriptor != null)
                        {
                            bool revealPassword = !SecurityManager.RevealPasswordDisabled && SecurityManager.AllowRevealPassword(c);
                            string[] values = connectionTypeDescriptor.GetCsvValues(c, revealPassword);
                            if (values == null)
                                return;
                            AssignColumnValues(connectionTypeDescriptors[connectionTypeDescriptor], mappings, values, csvRow);
                        }
                    }
                }
            });

            // Every row was created with mappings.Count cells after the list became final, so the
            // header width matches the rows.
            csv.SetHeader(mappings.ToArray());
            
            string csvText = csv.ToString();
            // The zip entry takes the target file's name with a .csv extension. For example,
            // "out.zip" holds "out.csv".
            var name = Path.ChangeExtension(Path.GetFileName(fileName), ".csv"); 
            
            // The zip is written to fileName with the given password. The option setting decides
            // whether ZipCrypto is used.
            ZipHelper.CreateZipFileFromString(fileName, name, csvText, password, OptionManager.OptionSensitive.UseZipCryptoCompression);
            // Every exported connection is logged, including the children added above.
            connections.ForEach(c => LogManager.LogConnectionExported(c, LogConnectionExportedFormat.Csv));
        }
        
        /// <summary>
        /// Writes a password-protected HTML export with assets embedded. It returns silently
        /// without export rights or for a null array, and shows a message when the password is
        /// missing.
        /// </summary>
        public static void ExportConnectionToHtmlFile(Connection[] connections, string fileName, string password, bool includeConnectionPassword = true, bool isIncludeCreationMetadata = true)
        {
            if (!SecurityManager.CanExport || connections == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(password))
            {
                UIManager.ShowErrorMessage(MsgResources.ThePasswordIsRequired);
                return;
            }

            ActionManager.ResolveSensitivesAndPasswords(connections);
            var parameters = new HtmlExportParameters
            {
                Password = password.ToSecureString(), 
                IncludeConnectionPassword = includeConnectionPassword,
                EmbedAsset = true,
                IsIncludeCreationMetadata = isIncludeCreationMetadata,
            };

            // The page title comes from the file name without its extension. The HTML is built
            // before the empty-name check, so an empty fileName produces HTML that is never
            // written.
            string html = HtmlExportManager.Export(connections.ToList(), Path.GetFileNameWithoutExtension(fileName), parameters);
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            // File.WriteAllText replaces any existing file, and then each connection is logged as
            // exported in HTML.
            File.WriteAllText(fileName, html);
            connections.ForEach(c => LogManager.LogConnectionExported(c, LogConnectionExportedFormat.HTML));
        }

        #endregion

    }
}
