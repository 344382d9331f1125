/*
 * Exports connections to several targets: password-protected zip files holding HTML or XML, CSV
 * host lists, and serialized RDM text or files. It also saves a single data source to a file, and
 * imports connections from RDP, RDM and Remmina files and from RDX vault exports. Exports resolve
 * sensitive values and passwords through ActionManager before building output, then log each
 * exported connection. The RDM and RDX import paths check whether entries come from another
 * database and carry deny rules. If so, the user chooses to keep the permissions, strip them, or
 * cancel. Cancelling yields an empty result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Daldevel.Compression;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.Utils;
using Daldevel.Utils.Serialization;
using MsgResources = Daldevel.RemoteDesktopManager.Properties.MsgResources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImportExportManager
    {
        		
		/// <summary>
		/// Returns silently when export is not permitted or connections is null, and shows an error
		/// for an empty password. Otherwise it builds HTML, writes it to a temporary file and zips
		/// it with the same password. The zip entry takes the output's base name with an html
		/// extension, so "C:\out\hosts.zip" holds "hosts.html".
		/// </summary>
		public static void ExportConnectionToHtmlZipFile(Connection[] connections, string fileName, string password)
        {
            if (!SecurityManager.CanExport || connections == null) return;

            if (string.IsNullOrEmpty(password))
            {
	            UIManager.ShowErrorMessage(MsgResources.ThePasswordIsRequired);
                return;
            }

            // Sensitive values and passwords are resolved on the connections before
            // HtmlExportManager builds the HTML, so the HTML is produced from the resolved values.
            ActionManager.ResolveSensitivesAndPasswords(connections);

            var htmlExportParameters = new HtmlExportParameters();
            htmlExportParameters.Password = password.ToSecureString();
            // The HTML may carry passwords in clear text and embeds its assets; the zip created
            // below is protected by the same password.
            htmlExportParameters.AllowUnencryptedPassword = true;
            htmlExportParameters.EmbedAsset = true;
            var html = HtmlExportManager.Export(connections.ToList(), fileName, htmlExportParameters);
            var zipEntryName = Path.ChangeExtension(Path.GetFileName(fileName), "html");

            //create a temporary html file
            var tempHtmlFile = Path.GetTempFileName();
            try
            {
                File.WriteAllText(tempHtmlFile, html);

                // The UseZipCryptoCompression option decides which zip encryption ZipHelper
                // applies; the password is the one passed in, not the SecureString copy.
                ZipHelper.CreateZipFileFromFile(tempHtmlFile, fileName, zipEntryName, password, OptionManager.OptionSensitive.UseZipCryptoCompression);
            }
            finally
            {
                // The temporary file holds the plain HTML and is deleted once the zip step ends,
                // whether or not it succeeded.
                File.Delete(tempHtmlFile);
            }

            // Logging runs only after zipping succeeded; an exception from writing or zipping
            // propagates to the caller and skips it.
            connections.ForEach(c => LogManager.LogConnectionExported(c, LogConnectionExportedFormat.HtmlZipEncrypted));
       }

        /// <summary>
        /// Builds XML text by hand: one element per connection, named after its ConnectionType,
        /// inside a Connections root. The text is parsed into an XmlDocument and its OuterXml is
        /// zipped under an entry with an xml extension. Returns early, like the HTML export, when
        /// export is not permitted, connections is null or the password is empty.
        /// </summary>
        public static void ExportConnectionToXmlFile(Connection[] connections, string fileName, string password)
        {
            if (!SecurityManager.CanExport || connections == null) return;

            if (string.IsNullOrEmpty(password))
            {
                UIManager.ShowErrorMessage(MsgResources.ThePasswordIsRequired);
                return;
            }

            var sbXml = new StringBuilder();
            sbXml.AppendLine("<?xml version='1.0' encoding='UTF-8'?>");
            sbXml.AppendLine("<Connections>");

            // MetaInformation entries are left out of the XML, yet the log at the end still
            // records every input connection, including them.
            var conns = connections.Where(c => c.ConnectionType != ConnectionType.MetaInformation).ToArray();

            ActionManager.ResolveSensitivesAndPasswords(conns);

            conns.ForEach(c =>
            {
                // The connection returned after applying variables replaces c for the rest of this
                // iteration, so every value written below comes from it.
                c = VariableManager.ApplyVariables(false, false, c, 0, true, true);
                string type = c.ConnectionType.ToString();
                // The element name is the enum name, so an SSHShell connection is wrapped in
                // <SSHShell> and </SSHShell>.
                sbXml.AppendLine(String.Format("<{0}>", type));

                sbXml.Append(ExportXmlManager.GetXmlNode("Type", ConnectionTypeManager.GetTypeName(c)));
                sbXml.Append(ExportXmlManager.GetXmlNode("Name", c.Name));

                ExportXmlManager.AddXmlNode(sbXml, "Group", c.Group);

	            if (c.MetaInformation.Expiration != null)
	            {
		            // Expiration is written with the application's date format and is omitted when
		            // it has no value.
		            sbXml.Append(ExportXmlManager.GetXmlNode("Expiration", c.MetaInformation.Expiration.Value.ToString(FormatManager.GetDateFormat())));
	            }

                // Rtf descriptions are flattened to text and Url descriptions are formatted; any
                // other mode writes no Description element.
                switch (c.DescriptionMode)
                {
                    case DescriptionMode.Plain:
                        sbXml.Append(ExportXmlManager.GetXmlNode("Description", c.Description));
                        break;
                    case DescriptionMode.Rtf:
                        var description = RtfHelper.ToText(c.DescriptionRtf);
                        sbXml.Append(ExportXmlManager.GetXmlNode("Description", description));
                        break;
                    case DescriptionMode.Url:
                        string content = c.GetDescriptionUrlFormatted();
                        sbXml.Append(ExportXmlManager.GetXmlNode("Description", content));
                        break;
                }

                // Custom entries write their Url, then append one fragment per connection type
                // listed on the data entry. Each fragment comes from the descriptor found by that
                // type and sub type.
                if (c.ConnectionType == ConnectionType.Custom)
                {
                    ExportXmlManager.AddXmlNode(sbXml, "Url", c.DataEntry.Url);

                    c.DataEntry.ConnectionTypes.ForEach(connectionTypeInfo =>
                    {
                        var descriptor = DataEntryConnectionTypeManager.Find(connectionTypeInfo.DataEntryConnectionType, connectionTypeInfo.SubConnectionType);
                        sbXml.AppendLine(descriptor.ExportToXml(c));
                    });
                }
                else
                {
                    // When no descriptor matches, the element holds only the common fields written
                    // above.
                    var descriptor = ConnectionTypeManager.Find(c.ConnectionType, c.ConnectionSubType);
                    if (descriptor != null)
                    {
                        // Passwords may be revealed in the XML only when revealing is not globally
                        // disabled and is allowed for this connection.
                        bool allowReveal = !SecurityManager.RevealPasswordDisabled && SecurityManager.AllowRevealPassword(c, false);
                        sbXml.AppendLine(descriptor.ExportToXml(c, allowReveal));
                    }
                }

                sbXml.AppendLine(String.Format("</{0}>", type));
            });

            sbXml.AppendLine("</Connections>");

            XmlDocument xmlDocument = new XmlDocument();

            // Parsing here makes malformed text throw an XmlException before any zip file is
            // written.
            xmlDocument.LoadXml(sbXml.ToString());
            
            string zipEntryName = Path.ChangeExtension(Path.GetFileName(fileName), "xml");
            // OuterXml keeps the UTF-8 declaration that matches the zip entry's bytes.
            ZipHelper.CreateZipFileFromString(fileName, zipEntryName, xmlDocument.OuterXml, password, OptionManager.OptionSensitive.UseZipCryptoCompression);

            connections.ForEach(c => LogManager.LogConnectionExported(c, LogConnectionExportedFormat.XmlEncrypted));

        }

        /// <summary>
        /// Clears VersionStamp and Yubikey, and resets the credential cache for RDMS sources. These
        /// changes are made on the caller's object itself before saving. The object is then wrapped
        /// in a DataSourceExporter and serialized. Returns false for a null source, an empty file
        /// name or any exception, which is logged.
        /// </summary>
        public static bool ExportDataSource(string fileName, BaseConnectionDataSource dataSource)
        {
            if (dataSource == null || string.IsNullOrEmpty(fileName)) return false;

            dataSource.VersionStamp = string.Empty;
            dataSource.Yubikey = string.Empty;
            if (dataSource is RDMSConnectionDataSource)
                dataSource.ResetCredentialCache(true);

            var exporter = new DataSourceExporter();
            exporter.DataSourceList.Add(dataSource);

            try
            {
                SerializationManager.SaveObjectToFile(fileName, exporter);

                return true;
            }
            catch (Exception ex)
            {
                LogManager.LogDebug(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes one CSV line per connection with a non-empty host, after resolving sensitive
        /// values. The header row and the extra columns appear only when includeDetails is true.
        /// Write errors are reported to the user, not thrown.
        /// </summary>
        public static void ExportToCsvFile(string fileName, Connection[] connections, bool includeDetails)
        {
            var str = new StringBuilder();

            if (includeDetails)
            {
                // The Security Group value is the roles that may view the entry.
                var header = Csv.WriteCsvItems(
                    new [] {"Host", "Port", "Description", "Display Name", "Group", "Security Group"});

                str.AppendLine(header);
            }

            //Resolve sensitive values.
            ActionManager.ResolveSensitivesAndPasswords(connections);

            foreach (var c in connections)
            {
                // Connections without a host produce no line but are still logged as exported
                // below.
                if (!string.IsNullOrEmpty(c.Host))
                {
                    string line;
                    if (includeDetails)
                    {
                        // A port of 0 or less leaves the column empty; a port of 3389 is written
                        // as "3389" regardless of the current culture.
                        var port = c.HostPort > 0 ? c.HostPort.ToString(CultureInfo.InvariantCulture) : String.Empty;

                        // View roles are joined with semicolons, so roles A and B become "A;B". A
                        // null Security gives an empty column.
                        line = Csv.WriteCsvItems(new [] { VariableManager.FormatAddhoc(c.Host, false, c), port, VariableManager.FormatAddhoc(c.Description, false, c), c.GetNameFormatted(), c.Group, string.Join(";", c.Security?.ViewRoles ?? Array.Empty<string>()) });
                    }
                    else
                    {
                        // Without details the file is a single column holding the host after ad
                        // hoc variable formatting.
                        line = Csv.WriteCsvItem( VariableManager.FormatAddhoc(c.Host, false, c));
                    }

                    str.AppendLine(line);
                }
            }

            try
            {
                // Logging runs only when the write succeeded; a failure is logged and shown as an
                // error instead.
                File.WriteAllText(fileName, str.ToString());

                connections.ForEach(c => LogManager.LogConnectionExported(c, LogConnectionExportedFormat.Csv));
            }
            catch(Exception ex)
            {
                LogManager.LogDebug(ex);
                UIManager.ShowErrorMessage(MsgResources.UnableToExportHostList);
            }
        }

        /// <summary>
        /// Serializes through ExportToRDMString and writes the text to the file. A null or empty
        /// result, as when preparation aborts, returns without writing anything. Write failures are
        /// logged and shown to the user.
        /// </summary>
        public static void ExportToRDMFile(string fileName, Connection[] connections, ConnectionExportSettings exportSettings, bool showConfirmationMessage = true)
        {
            if (ArrayUtils.IsNullOrEmpty(connections) || connections.Length == 0 || String.IsNullOrEmpty(fileName)) return;

            var str = ExportToRDMString(connections, exportSettings);
            if (string.IsNullOrEmpty(str))
                return;

            try
            {
                File.WriteAllText(fileName, str);
            }
            catch (Exception ex)
            {
                LogManager.LogDebug(ex);
                UIManager.ShowErrorMessage(MsgResources.UnableToExportHostList);
            }
        }

        /// <summary>
        /// Reads RDX vault exports, applies the permission choice and stamps each entry with the
        /// source file name. A missing file, an empty name, an empty deserialization or a user
        /// cancel returns an empty array. A non-RDX file shows an error and also returns the empty
        /// array.
        /// </summary>
        public static RDMVaultExport[] GetRDMVaultExportsFromFile(string fileName, string masterkey = "")
        {
            if (string.IsNullOrEmpty(fileName))
                return Array.Empty<RDMVaultExport>();

            var exports = Array.Empty<RDMVaultExport>();
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return Array.Empty<RDMVaultExport>();

            if (FileManager.IsRDXFile(fileName))
            {
                exports = DeserializeRDXFile(fileName, masterkey);
                if (exports == null || exports.Length < 1)
                    return Array.Empty<RDMVaultExport>();

                var dbType = ConnectionManager.DataSource.DataSourceType;

                // permissionChoice 1 keeps permissions, 0 strips them and -1 cancels. Permissions
                // are kept by default unless the current data source is a Vault.
                int permissionChoice = dbType != DataSourceType.Vault ? 1 : 0;
                // Sources without security support, the private vault and a hub always strip
                // permissions without asking.
                if (!ConnectionManager.DataSource.IsSecuritySupported || PrivateConnectionManager.IsCurrent || DataSourceManager.IsHub)
                {
                    permissionChoice = 0;
                }
                else if (!String.IsNullOrEmpty(exports[0].DatabaseID) && exports[0].DatabaseID != DataSourceManager.DBID && dbType != DataSourceType.Vault)
                {
                    // Only the first export's DatabaseID is compared. The prompt appears only when
                    // that id differs from the current database, the target is not a Vault and
                    // some entry has deny rules.
                    bool hasDenyRules = exports.Any(v =>
                    {
                        // Null exports and exports without connections count as having no deny
                        // rules.
                        if (v?.RDMExport?.Connections == null || ArrayUtils.IsNullOrEmpty(v.RDMExport.Connections))
                            return false;

                        return v.RDMExport.Connections.Any(c =>
                        {

                            // A deny rule is a view override of Deny or DenyThroughInheritance, or
                            // a role override of Deny with at least one permission overridden the
                            // same way.
                            if (c.Security.ViewOverride == SecurityRoleOverride.Deny || c.Security.ViewOverride == SecurityRoleOverride.DenyThroughInheritance)
                                return true;

                            if (c.Security.RoleOverride == SecurityRoleOverride.Deny && c.Security.Permissions != null)
                            {
                                if (c.Security.Permissions.Any(p => p.Override == SecurityRoleOverride.Deny || p.Override == SecurityRoleOverride.DenyThroughInheritance))
                                    return true;
                            }
                            return false;
                        });
                    });

                    if (hasDenyRules)
                    {
                        // The first button keeps permissions here, so Yes maps to 1 and No to 0;
                        // Cancel or closing the dialog maps to -1.
                        switch (UIManager.ShowYesNoCancelMessage(null, String.Format(MsgResources.TheFileXYouAreImportingIsFromADifferentDatabase, Path.GetFileName(fileName)), MsgResources.KeepConfiguredPermissions, MsgResources.RemovePermissionsFromImportedEntries))
                        {
                            case DialogResult.Yes:
                                permissionChoice = 1;
                                break;
                            case DialogResult.No:
                                permissionChoice = 0;
                                break;
                            default:
                                permissionChoice = -1;
                                break;
                        }
                    }
                }

                // A cancel returns before any entry is modified.
                if (permissionChoice == -1)
                    return Array.Empty<RDMVaultExport>();

                foreach (var vaultExport in exports)
                {
                    if (vaultExport?.RDMExport?.Connections == null || vaultExport.RDMExport.Connections.Length < 1)
                        continue;

                    foreach (var con in vaultExport.RDMExport.Connections)
                    {
                        // Entries with no name but a template name take the template name.
                        if (String.IsNullOrEmpty(con.Name) && !String.IsNullOrEmpty(con.TemplateName))
                        {
                            con.Name = con.TemplateName;
                        }

                        // Stripping resets both overrides to Inherit and empties both the
                        // permission and view role lists.
                        if (permissionChoice == 0)
                        {
                            con.Security.RoleOverride = SecurityRoleOverride.Inherit;
                            con.Security.Permissions = Array.Empty<ConnectionPermission>();
                            con.Security.ViewOverride = SecurityRoleOverride.Inherit;
                            con.Security.ViewRoles = Array.Empty<String>();
                        }

                        // ImportSource keeps only the file name, without its directory.
                        con.ImportSource = Path.GetFileName(fileName);
                    }
                }
            }
            else
            {
                UIManager.ShowErrorMessage(MsgResources.OnlyRDXFileSupported);
            }

            return exports;
        }

        /// <summary>
        /// PrepareExportToRDMString fills the three lists from the input and settings; when it
        /// returns false, null is returned. Protect serializes the result with the master key,
        /// format and version. It also stamps the current DBID, which the import paths compare to
        /// detect entries from another database.
        /// </summary>
        public static string ExportToRDMString(Connection[] connections, ConnectionExportSettings connectionExportSettings, bool showWaitProgress = true)
        {
            var connectionsAll = new List<Connection>();
            var attachmentItems = new List<AttachmentItem>();
            var connectionHandbookPages = new List<ConnectionHandbookPage>();

            if (!PrepareExportToRDMString(connectionsAll, attachmentItems, connectionHandbookPages, connections, connectionExportSettings))
                return null;

            return Protect(connectionsAll.ToArray(), connectionExportSettings.MasterKey, connectionExportSettings.ExportSerializationFormat,
                connectionExportSettings.Version, DataSourceManager.DBID, attachmentItems.ToArray(), connectionHandbookPages.ToArray());
        }

        /// <summary>
        /// Merges connections, attachments and handbook pages from several files. RDP and Remmina
        /// files each create a connection in currentGroup named after the file. A failed RDP or
        /// Remmina parse returns null. A failed RDM deserialization or a cancel returns an empty
        /// RDMImport, and everything collected from earlier files is dropped.
        /// </summary>
        public static RDMImport GetConnectionFiles(string[] fileNames, string currentGroup, string specifiedGroup = null)
        {
            if (ArrayUtils.IsNullOrEmpty(fileNames))
                return new RDMImport();

            List<Connection> connections = new List<Connection>();
            List<AttachmentItem> attachmentItems = new List<AttachmentItem>();
            List<ConnectionHandbookPage> connectionHandbook = new List<ConnectionHandbookPage>();

            RDMImport ret = new RDMImport();
            foreach (var file in fileNames)
            {
                // Empty names and missing files are skipped silently.
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                    continue;
                
                if (FileManager.IsRDPConfigurationFile(file))
                {
                    var path = FileManager.GetFullPath(file);
                    var connection = new Connection { Group = currentGroup, Name = Path.GetFileNameWithoutExtension(path) };
                    if (!ImportFromRDPFile(connection, path))
                        return null;
                    
                    connection.ImportSource = Path.GetFileName(path);
                    connections.Add(connection);
                }
                else if (FileManager.IsRDMFile(file))
                {
                    var export = DeserializeRDMFile(file);
                    if (export == null)
                        return new RDMImport();
                    
                    Connection[] importedConnections = export.Connections;
                    if (!ArrayUtils.IsNullOrEmpty(importedConnections))
                    {
                        // Unlike the RDX path, permissions are kept by default whatever the data
                        // source type is.
                        int permissionChoice = 1;
                        if (!ConnectionManager.DataSource.IsSecuritySupported || PrivateConnectionManager.IsCurrent || DataSourceManager.IsHub)
                        {
                            permissionChoice = 0;
                        }
                        else if (!String.IsNullOrEmpty(export.DatabaseID) && export.DatabaseID != DataSourceManager.DBID)
                        {
                            bool hasDenyRules = importedConnections.Any(c =>
                            {
                                if (c.Security.ViewOverride == SecurityRoleOverride.Deny || c.Security.ViewOverride == SecurityRoleOverride.DenyThroughInheritance)
                                    return true;

                                if (c.Security.RoleOverride == SecurityRoleOverride.Deny && c.Security.Permissions != null)
                                {
                                    if (c.Security.Permissions.Any(p => p.Override == SecurityRoleOverride.Deny || p.Override == SecurityRoleOverride.DenyThroughInheritance))
                                        return true;
                                }
                                return false;
                            });

                            if (hasDenyRules)
                            {
                                // The first button removes permissions here, so Yes maps to 0 and
                                // No to 1; any other result cancels the whole import.
                                switch (UIService.ShowYesNoCancelMessage(ImageResources.GetSvgLargeImage(SvgNames.Import, ImagePaletteType.Default), MsgResources.TheDataYouArePastingIsFromADifferentDatabase, MsgResources.RemovePermissionsFromImportedEntries, MsgResources.KeepConfiguredPermissions))
                                {
                                    case DialogResult.Yes:
                                        permissionChoice = 0;
                                        break;
                                    case DialogResult.No:
                                        permissionChoice = 1;
                                        break;
                                    default:
                                        permissionChoice = -1;
                                        break;
                                }
                            }
                        }

                        if (permissionChoice == -1)
                            return new RDMImport();

                        foreach (Connection connection in importedConnections)
                        {
                            if (String.IsNullOrEmpty(connection.Name) && !String.IsNullOrEmpty(connection.TemplateName))
                            {
                                connection.Name = connection.TemplateName;
                            }

                            // Both group prefixes use FileUtils.Combine with a backslash
                            // separator. currentGroup is applied first and specifiedGroup is then
                            // applied to that result.
                            if (!string.IsNullOrEmpty(currentGroup))
                                connection.Group = FileUtils.Combine(currentGroup, connection.Group, "\\");

                            if (!string.IsNullOrEmpty(specifiedGroup))
                                connection.Group = FileUtils.Combine(specifiedGroup, connection.Group, "\\");

                            if (permissionChoice == 0)
                            {
                                connection.Security.RoleOverride = SecurityRoleOverride.Inherit;
                                connection.Security.Permissions = Array.Empty<ConnectionPermission>();
                                connection.Security.ViewOverride = SecurityRoleOverride.Inherit;
                                connection.Security.ViewRoles = Array.Empty<String>();
                            }

                            connection.ImportSource = Path.GetFileName(file);
                        }

                        // Attachments and handbook pages are collected only from files that
                        // contain at least one connection.
                        if (!ArrayUtils.IsNullOrEmpty(export.AttachmentItems))
                        {
                            attachmentItems.AddRange(export.AttachmentItems);
                        }

                        if (!ArrayUtils.IsNullOrEmpty(export.ConnectionHandbookPages))
                        {
                            connectionHandbook.AddRange(export.ConnectionHandbookPages);
                        }

                        connections.AddRange(importedConnections);
                    }
                }
                else if (FileManager.IsRemminaConfigurationFile(file))
                {
                    var path = FileManager.GetFullPath(file);
                    var connection = new Connection { Group = currentGroup, Name = Path.GetFileNameWithoutExtension(path) };
                    // A Remmina file can also yield a VPN connection, which is added before the
                    // main connection.
                    if (!ImportFromRemminaFile(connection, path, out var vpnConnection))
                        return null;

                    if (vpnConnection != null)
                    {
                        vpnConnection.ImportSource = Path.GetFileName(path);
                        connections.Add(vpnConnection);
                    }

                    connection.ImportSource = Path.GetFileName(path);
                    connections.Add(connection);
                }
                else
                {
                    // The error is shown once per unsupported file, and the loop goes on with the
                    // remaining files.
                    UIManager.ShowErrorMessage(MsgResources.OnlyRDPAndRDMFileSupported);
                }
                
               
            }
            
            ret.Connections = connections.ToArray();
            ret.AttachmentItems = attachmentItems.ToArray();
            ret.ConnectionHandbookPages = connectionHandbook.ToArray();

            return ret;
        }

        /// <summary>
        /// Returns the main form's current group when it is non-empty and the user confirms
        /// importing into it; otherwise returns null.
        /// </summary>
        public static string GetCurrentGroupUserChoice()
        {
            if (!string.IsNullOrEmpty(((IConnectionSource)UIManager.FrmMain).CurrentGroup) && UIManager.ShowConfirmationMessage(MsgResources.DoYouWantToImportTheSessionInTheCurrentGroup + Environment.NewLine + ((IConnectionSource)UIManager.FrmMain).CurrentGroup))
                return ((IConnectionSource)UIManager.FrmMain).CurrentGroup;

            return null;
        }

        /// <summary>
        /// Returns the first SSHShell connection in the file, or null when the file yields no
        /// connections.
        /// </summary>
        public static Connection GetSSHTunnelConnectionFromRDMFile(string fileName)
        {
            var connections = ReadConnectionsFromRDMFile(fileName);
            if (connections == null)
            {
                return null;
            }

            return connections.FirstOrDefault(c => c.ConnectionType == ConnectionType.SSHShell);
        }

        /// <summary>
        /// Returns the first connection in file order whose type is FortiClient, SSHShell or
        /// Telnet.
        /// </summary>
        public static Connection GetVPNConnectionFromRDMFile(string fileName)
        {
            var connections = ReadConnectionsFromRDMFile(fileName);
            if (connections == null)
            {
                return null;
            }

            return connections.FirstOrDefault(c => c.ConnectionType == ConnectionType.FortiClient || c.ConnectionType == ConnectionType.SSHShell || c.ConnectionType == ConnectionType.Telnet);
        }

        /// <summary>
        /// The optional master key goes to deserialization; whatever DeserializeRDMFile returns is
        /// passed on to the import overload unchecked.
        /// </summary>
        public static ImportResult ImportFromRDMFile(string currentGroup, string fileName, ImportParameter parameters = null, string masterkey = null)
        {
            var export = DeserializeRDMFile(fileName, masterkey);
            
            return ImportFromRDMFile(currentGroup, export, parameters: parameters);
        }

        /// <summary>
        /// First tries a full RDMExport. If XmlDeserializationException is thrown, the text is read
        /// as a bare Connection array wrapped as a version 1 export. Other exceptions, and any
        /// failure of the fallback, propagate.
        /// </summary>
        public static ImportResult ImportFromRDMString(string currentGroup, string value, ImportParameter parameters = null)
        {
            RDMExport export;
            try
            {
                export = (RDMExport)SerializationManager.LoadObjectFromString(value, typeof(RDMExport));
            }
            catch (XmlDeserializationException)
            {
                export = new RDMExport
                {
                    Version = 1,
                    Connections = (Connection[])SerializationManager.LoadObjectFromString(value, typeof(Connection[]))
                };
            }

            return ImportFromRDMFile(currentGroup, export, parameters: parameters);
        }

        /// <summary>
        /// Splits the files into import and link sets and ignores the link set. Reads the import
        /// files with GetConnectionFiles and saves only the first connection as the personal
        /// credential template. Returns without a message when the manager is not ready, input is
        /// null, splitting fails or no connection is found.
        /// </summary>
        public static void ImportMyPersonalCredentials(string[] fileNames, string currentGroup, bool? forcelinkRDP = null)
        {
            if (!ConnectionManager.IsReady || fileNames == null)
                return;
            
            if (!SplitImportOrLinkFiles(fileNames, out var importFiles, out _, forcelinkRDP))
                return;

            var import = GetConnectionFiles(importFiles, currentGroup);
            var connections = import?.Connections;
            if(connections == null)
                return;

            if (connections.Length == 0)
                return;

            TemplateManager.SaveMyPersonalCredentialTypeTemplate(connections[0]);
            
            UIManager.ShowMessage(MsgResources.ImportSucceed);
        }
    }
}
