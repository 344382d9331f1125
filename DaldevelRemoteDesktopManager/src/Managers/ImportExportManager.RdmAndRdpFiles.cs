using System.Globalization;
using System.Security;
using System.Text;
using Daldevel.Cryptography;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Helpers;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The members the other files of the class call: the .rdm protection pair, file parsers (.rdp, .remmina),
    /// linked files, saving an import into the current data source, and the CSV helpers.
    /// </summary>
    public static partial class ImportExportManager
    {
        private static readonly List<ISessionImportAddOn> sessionImportAddOns = new List<ISessionImportAddOn>();

        /// <summary>
        /// Serializes the entries (V1: a bare entry array, else an export document of version 2)
        /// as XML, encrypted with the master key when one is given.
        /// </summary>
        public static string Protect(Connection[] connections, SecureString masterKey, SerializationFormat format, RDMExportVersion version, string databaseID, AttachmentItem[] attachments, ConnectionHandbookPage[] handbookPages)
        {
            string data;
            if (version == RDMExportVersion.V1)
            {
                data = SerializationManager.SaveObjectToString(connections);
            }
            else
            {
                data = SerializationManager.SaveObjectToString(new RDMExport
                {
                    Version = 2,
                    DatabaseID = databaseID,
                    Connections = connections,
                    AttachmentItems = attachments,
                    ConnectionHandbookPages = handbookPages,
                });
            }

            return ImportExportHelper.Protect(data, masterKey.ToUnsecureString());
        }

        /// <summary>
        /// Writes an .rdx file: the entries as the current vault's export (an array of one vault),
        /// protected with the settings' master key. False when there is nothing to export.
        /// </summary>
        public static bool ExportToRDXFile(string fileName, Connection[] connections, ConnectionExportSettings settings)
        {
            var vaultExport = ConvertToRDMVaultExport(RepositoryManager.Repository, connections, settings);
            if (vaultExport == null)
            {
                return false;
            }

            var data = SerializationManager.SaveObjectToString(new[] { vaultExport });
            File.WriteAllText(fileName, ImportExportHelper.Protect(data, settings.MasterKey.ToUnsecureString()));
            return true;
        }

        /// <summary>
        /// The plain text of a protected export. Without a key for protected text the user is
        /// asked for it. Null when cancelled or the key is wrong (after a message).
        /// </summary>
        public static string Unprotect(string data, string masterKey)
        {
            if (data != null && data.StartsWith(ImportExportHelper.Header, StringComparison.Ordinal) && string.IsNullOrEmpty(masterKey))
            {
                masterKey = GetMasterKey();
                if (masterKey == null)
                {
                    return null;
                }
            }

            try
            {
                return ImportExportHelper.Unprotect(data, masterKey).Data;
            }
            catch (DaldevelCryptoException ex)
            {
                LogManager.LogDebug(ex);
                UIManager.ShowErrorMessage(UIResources.lblInvalidPassword);
                return null;
            }
        }

        /// <summary>
        /// Reads an .rdm file: an export document, or a bare entry array (given version 1). Null
        /// when the file is invalid, cannot be unprotected or read.
        /// </summary>
        public static RDMExport DeserializeRDMFile(string fileName, string masterkey = null)
        {
            if (!FileUtils.FileIsValid(fileName))
            {
                UIManager.ShowErrorMessage(string.Format(MsgResources.TheFileXisEmptyOrInvalid, Path.GetFileName(fileName)));
                return null;
            }

            var data = Unprotect(FileUtils.ReadAllText(FileManager.GetFullPath(fileName)), masterkey);
            if (data == null)
            {
                return null;
            }

            if (SerializationManager.LoadObjectFromString(data, typeof(RDMExport)) is RDMExport export)
            {
                return export;
            }

            if (SerializationManager.LoadObjectFromString(data, typeof(Connection[])) is Connection[] connections)
            {
                return new RDMExport { Version = 1, Connections = connections };
            }

            UIManager.ShowErrorMessage(string.Format(MsgResources.UnableToImportTheFileX, Path.GetFileName(fileName)));
            return null;
        }

        public static Connection[] ReadConnectionsFromRDMFile(string fileName, string masterkey = null)
        {
            return DeserializeRDMFile(fileName, masterkey)?.Connections;
        }

        /// <summary>
        /// Saves the export's entries, attachments and pages into the current data source, under
        /// currentGroup. With GenerateNewIDs the entries get new IDs (sub-entries follow their
        /// parent); otherwise entries with the same ID are replaced.
        /// </summary>
        public static ImportResult ImportFromRDMFile(string currentGroup, RDMExport export, bool callBeforeImportFromFile = true, ImportParameter parameters = null)
        {
            if (export?.Connections == null || !ConnectionManager.IsReady)
            {
                return new ImportResult();
            }

            if (export.Version > 2)
            {
                UIManager.ShowErrorMessage(MsgResources.UnableToImportTheDataMoreRecentVersionOfRDM);
                return new ImportResult();
            }

            var connections = export.Connections.Where(c => c != null).ToArray();
            if (parameters?.GenerateNewIDs == true)
            {
                var newIDs = new Dictionary<string, string>();
                foreach (var connection in connections)
                {
                    var oldID = connection.IDString;
                    Connection.ResetID(connection);
                    newIDs[oldID] = connection.IDString;
                }

                foreach (var connection in connections.Where(c => c.ParentID != null && newIDs.ContainsKey(c.ParentID)))
                {
                    connection.ParentID = newIDs[connection.ParentID];
                }
            }

            foreach (var connection in connections)
            {
                if (!string.IsNullOrEmpty(currentGroup))
                {
                    connection.Group = FileUtils.Combine(currentGroup, connection.Group, "\\");
                }
            }

            SaveImportedConnections(new RDMImport { Connections = connections, AttachmentItems = export.AttachmentItems, ConnectionHandbookPages = export.ConnectionHandbookPages });
            return new ImportResult { Success = true, Connections = connections };
        }

        /// <summary>
        /// Saves the imported entries (each into the current vault), then their attachments and
        /// documentation pages, into the current data source.
        /// </summary>
        private static void SaveImportedConnections(RDMImport import)
        {
            var engine = EngineCurrencyManager.DataSourceEngine;
            var dataSource = ConnectionManager.DataSource;
            foreach (var connection in import.Connections ?? new Connection[0])
            {
                engine.Save(connection);
            }

            foreach (var attachment in import.AttachmentItems ?? new AttachmentItem[0])
            {
                dataSource.Attachment.Save(attachment);
            }

            foreach (var page in import.ConnectionHandbookPages ?? new ConnectionHandbookPage[0])
            {
                dataSource.Handbook.Save(page);
            }
        }

        /// <summary>
        /// Entries that open the given .rdp or .vnc files where they are.
        /// </summary>
        private static Connection[] GetLinkedConnectionFiles(string[] files, string group)
        {
            if (files == null)
            {
                return null;
            }

            return files.Where(File.Exists).Select(file =>
            {
                var path = FileManager.GetFullPath(file);
                return new Connection
                {
                    ConnectionType = FileManager.IsVNCConfigurationFile(path) ? ConnectionType.UltraVNCView : ConnectionType.RemoteDesktop,
                    Name = Path.GetFileNameWithoutExtension(path),
                    Group = group,
                    LinkedFileName = path,
                    ImportSource = Path.GetFileName(path),
                };
            }).ToArray();
        }

        /// <summary>
        /// Reads an .rdp file into the entry (RDP with its settings).
        /// </summary>
        private static bool ImportFromRDPFile(Connection connection, string path)
        {
            try
            {
                return ImportFromRDPBytes(connection, File.ReadAllBytes(path));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                LogManager.LogDebug(ex);
                UIManager.ShowErrorMessage(string.Format(MsgResources.UnableToImportTheFileX, Path.GetFileName(path)));
                return false;
            }
        }

        /// <summary>
        /// Fills the entry from .rdp content (UTF-16 with its byte-order mark, or UTF-8).
        /// </summary>
        public static bool ImportFromRDPBytes(Connection connection, byte[] bytes)
        {
            if (bytes == null)
            {
                return false;
            }

            string content;
            using (var reader = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true))
            {
                content = reader.ReadToEnd();
            }

            connection.ConnectionType = ConnectionType.RDPConfigured;
            bool remoteScreenSizeEmpty = true;
            int width = 0;
            int height = 0;
            using (var reader = new StringReader(content))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    ParseRDPLine(line, connection, ref remoteScreenSizeEmpty, ref width, ref height);
                }
            }

            if (remoteScreenSizeEmpty)
            {
                LoadScreenSizes(connection, width, height);
            }

            return true;
        }

        /// <summary>
        /// One "name:type:value" line of an .rdp file. A full-screen mode (screen mode id 2) means
        /// no remote screen size applies, so the width and height are not turned into one.
        /// </summary>
        private static void ParseRDPLine(string line, Connection connection, ref bool remoteScreenSizeEmpty, ref int width, ref int height)
        {
            var parts = line.Trim().Split(new[] { ':' }, 3);
            if (parts.Length < 3)
            {
                return;
            }

            var value = parts[2];
            switch (parts[0].ToLowerInvariant())
            {
                case "full address":
                    var index = value.LastIndexOf(':');
                    if (index > 0 && !value.EndsWith("]") && int.TryParse(value.Substring(index + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out var port))
                    {
                        connection.Host = value.Substring(0, index);
                        connection.HostPort = port;
                    }
                    else
                    {
                        connection.Host = value;
                    }
                    break;
                case "username":
                    var slash = value.IndexOf('\\');
                    if (slash > 0)
                    {
                        connection.Credentials.Domain = value.Substring(0, slash);
                        connection.Credentials.UserName = value.Substring(slash + 1);
                    }
                    else
                    {
                        connection.Credentials.UserName = value;
                    }
                    break;
                case "domain":
                    connection.Credentials.Domain = value;
                    break;
                case "gatewayhostname":
                    connection.RDP.GatewayHostname = value;
                    break;
                case "desktopwidth":
                    int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out width);
                    connection.RDP.DesktopWidth = width;
                    break;
                case "desktopheight":
                    int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out height);
                    connection.RDP.DesktopHeight = height;
                    break;
                case "screen mode id":
                    connection.RDP.FullScreen = value == "2";
                    if (connection.RDP.FullScreen)
                    {
                        remoteScreenSizeEmpty = false;
                        connection.ScreenSize = ScreenSize.None;
                    }
                    break;
            }
        }

        /// <summary>
        /// The entry as .rdp text (the same keys ParseRDPLine reads).
        /// </summary>
        public static string WriteToRDP(Connection connection, OpenConnectionMode openConnectionMode)
        {
            var builder = new StringBuilder();
            var host = connection.HostPort > 0 ? $"{connection.Host}:{connection.HostPort.ToString(CultureInfo.InvariantCulture)}" : connection.Host;
            builder.AppendLine("full address:s:" + host);
            var user = string.IsNullOrEmpty(connection.Credentials.Domain) ? connection.Credentials.UserName : connection.Credentials.Domain + "\\" + connection.Credentials.UserName;
            builder.AppendLine("username:s:" + user);
            builder.AppendLine("screen mode id:i:" + (connection.RDP.FullScreen ? "2" : "1"));
            GetScreenSize(connection, out var width, out var height);
            if (width > 0)
            {
                builder.AppendLine("desktopwidth:i:" + width.ToString(CultureInfo.InvariantCulture));
                builder.AppendLine("desktopheight:i:" + height.ToString(CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(connection.RDP.GatewayHostname))
            {
                builder.AppendLine("gatewayhostname:s:" + connection.RDP.GatewayHostname);
            }

            return builder.ToString();
        }

        public static void ExportToRDPFile(Connection connection, string fileName, OpenConnectionMode openConnectionMode)
        {
            File.WriteAllText(fileName, WriteToRDP(connection, openConnectionMode));
        }

        /// <summary>
        /// Width and height of the entry's fixed screen size, else of its own desktop size.
        /// </summary>
        private static void GetScreenSize(Connection connection, out int width, out int height)
        {
            var name = connection.ScreenSize.ToString();
            if (name.StartsWith("Res", StringComparison.Ordinal))
            {
                var size = name.Substring(3).Split('x');
                width = int.Parse(size[0], CultureInfo.InvariantCulture);
                height = int.Parse(size[1], CultureInfo.InvariantCulture);
                return;
            }

            width = connection.RDP.DesktopWidth;
            height = connection.RDP.DesktopHeight;
        }

        /// <summary>
        /// Reads a .remmina file ([remmina] section: name, server, username, domain, protocol).
        /// With an SSH tunnel, vpn is an SSH entry for the tunnel server.
        /// </summary>
        private static bool ImportFromRemminaFile(Connection connection, string path, out Connection vpn)
        {
            vpn = null;
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                foreach (var line in File.ReadAllLines(path))
                {
                    var index = line.IndexOf('=');
                    if (index > 0)
                    {
                        values[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                    }
                }
            }
            catch (IOException ex)
            {
                LogManager.LogDebug(ex);
                return false;
            }

            string Value(string key) => values.TryGetValue(key, out var v) ? v : null;

            if (!string.IsNullOrEmpty(Value("name")))
            {
                connection.Name = Value("name");
            }

            switch ((Value("protocol") ?? string.Empty).ToUpperInvariant())
            {
                case "VNC":
                    connection.ConnectionType = ConnectionType.UltraVNC;
                    break;
                case "SSH":
                    connection.ConnectionType = ConnectionType.SSHShell;
                    break;
                default:
                    connection.ConnectionType = ConnectionType.RDPConfigured;
                    break;
            }

            var server = Value("server") ?? string.Empty;
            var colon = server.LastIndexOf(':');
            if (colon > 0 && int.TryParse(server.Substring(colon + 1), out var port))
            {
                connection.Host = server.Substring(0, colon);
                connection.HostPort = port;
            }
            else
            {
                connection.Host = server;
            }

            connection.Credentials.UserName = Value("username");
            connection.Credentials.Domain = Value("domain");

            if (Value("ssh_tunnel_enabled") == "1" && !string.IsNullOrEmpty(Value("ssh_tunnel_server")))
            {
                vpn = new Connection
                {
                    ConnectionType = ConnectionType.SSHShell,
                    Name = connection.Name + " (SSH tunnel)",
                    Group = connection.Group,
                    Host = Value("ssh_tunnel_server"),
                };
                vpn.Credentials.UserName = Value("ssh_tunnel_username");
            }

            return true;
        }

        /// <summary>
        /// Adds the entry with that ID (a copy) to the list once; unknown IDs are skipped.
        /// </summary>
        private static void AddLinkedConnection(string id, List<Connection> list)
        {
            if (string.IsNullOrEmpty(id))
            {
                return;
            }

            var linked = EngineCurrencyManager.DataSourceEngine.FindConnection(id);
            if (linked != null && !list.Exists(c => c.ID == linked.ID))
            {
                list.Add(linked.Clone(true, true));
            }
        }

        /// <summary>
        /// Blanks the user name, domain and passwords of an export copy.
        /// </summary>
        private static void ClearCredentials(Connection connection)
        {
            connection.Password = null;
            connection.Credentials.UserName = null;
            connection.Credentials.Domain = null;
            connection.Credentials.Password = null;
            connection.HostUserName = null;
            connection.HostDomain = null;
            connection.HostPassword = null;
        }

        /// <summary>
        /// Hub documentation needs the Hub cloud; none is read here.
        /// </summary>
        private static IEnumerable<ConnectionHandbookPage> PrepareHubHandbooksForExport(List<Connection> connections)
        {
            return Enumerable.Empty<ConnectionHandbookPage>();
        }

        /// <summary>
        /// Hub attachments need the Hub cloud; none are read here.
        /// </summary>
        private static IEnumerable<AttachmentItem> PrepareHubAttachmentsForExport(List<Connection> connections, bool handbookOnly)
        {
            return Enumerable.Empty<AttachmentItem>();
        }

        /// <summary>
        /// Appends the columns not yet in the mapping, in order.
        /// </summary>
        private static void AddColumns(string[] columns, List<string> mappings)
        {
            foreach (var column in columns ?? new string[0])
            {
                if (!mappings.Contains(column))
                {
                    mappings.Add(column);
                }
            }
        }

        /// <summary>
        /// Fills the nine common columns (type ... parent) and adds the row to the CSV.
        /// </summary>
        private static void AddBaseCSVRow(Connection connection, CsvRow row, Csv csv)
        {
            row[0] = connection.ConnectionType.ToString();
            row[1] = connection.ConnectionSubType;
            row[2] = connection.Credentials.ConnectionSubType;
            row[3] = connection.Name;
            row[4] = connection.Group;
            row[5] = connection.Description;
            row[6] = connection.MetaInformation.Keywords;
            row[7] = connection.MetaInformation.Expiration?.ToString("s", CultureInfo.InvariantCulture);
            row[8] = string.IsNullOrEmpty(connection.ParentID) ? null : EngineCurrencyManager.DataSourceEngine.FindConnection(connection.ParentID)?.Name;
            row[row.Values.Length - 1] = connection.DataEntry.Url;
            csv.AddRow(row);
        }

        /// <summary>
        /// Puts each value under its descriptor column's place in the mapping.
        /// </summary>
        private static void AssignColumnValues(string[] descriptorColumns, List<string> mappings, string[] values, CsvRow row)
        {
            for (var i = 0; i < descriptorColumns.Length && i < values.Length; i++)
            {
                var index = mappings.IndexOf(descriptorColumns[i]);
                if (index >= 0)
                {
                    row[index] = values[i];
                }
            }
        }
    }
}
