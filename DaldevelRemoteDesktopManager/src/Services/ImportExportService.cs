/*
 * Provides import and export of connections as an IImportExportService by passing every call
 * straight to the static ImportExportManager; the service keeps no state of its own. Import
 * methods turn RDP text or bytes, RDM files or RDMExport objects, and data source files into
 * Connection, RDMExport or data source objects. Export methods write connections out as CSV, HTML,
 * XML, RDP or RDM files or strings. No call is wrapped in a try block, so return values and
 * exceptions reach the caller exactly as the manager produces them.
 */
using System.Collections.Generic;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Services
{
#pragma warning disable CS1591
    public class ImportExportService : IImportExportService
    {
        /// <summary>
        /// A verbatim literal equal to the class name, so it does not depend on any manager state.
        /// </summary>
        public string ServiceName => @"ImportExportService";

        public Connection BuildRDPConnection(string rdpContent, bool applyRDMDefaultOptions)
        {
            return ImportExportManager.BuildRDPConnection(rdpContent, applyRDMDefaultOptions);
        }

        public RDMExport DeserializeRDMFile(string fileName, string masterkey)
        {
            return ImportExportManager.DeserializeRDMFile(fileName, masterkey);
        }

        public string ExistList(string computer, string ip)
        {
            return ImportExportManager.ExistList(computer, ip);
        }

        public void ExportConnectionToCsvFile(IEnumerable<Connection> connections, string fileName, string password)
        {
            ImportExportManager.ExportConnectionToCsvFile(connections, fileName, password);
        }

        /// <summary>
        /// Always passes true as the manager's fourth argument, so a caller of this service cannot
        /// change that setting; only the creation metadata flag is left to the caller.
        /// </summary>
        public void ExportConnectionToHtmlFile(Connection[] connections, string fileName, string password, bool isIncludeCreationMetadata)
        {
            ImportExportManager.ExportConnectionToHtmlFile(connections, fileName, password, true, isIncludeCreationMetadata);
        }

        public void ExportConnectionToXmlFile(Connection[] connections, string fileName, string password)
        {
            ImportExportManager.ExportConnectionToXmlFile(connections, fileName, password);
        }

        public bool ExportDataSource(string fileName, BaseConnectionDataSource dataSource)
        {
            return ImportExportManager.ExportDataSource(fileName, dataSource);
        }

        /// <summary>
        /// showWaitProgress defaults to true here and is always passed on explicitly, so a caller
        /// that omits it gets true no matter what default the manager declares.
        /// </summary>
        public string ExportToRDMString(Connection[] connections, ConnectionExportSettings connectionExportSettings, bool showWaitProgress = true)
        {
            return ImportExportManager.ExportToRDMString(connections, connectionExportSettings, showWaitProgress);
        }

        public void ExportToCsvFile(string fileName, Connection[] connections, bool includeDetails)
        {
            ImportExportManager.ExportToCsvFile(fileName, connections, includeDetails);
        }

        public void ExportToRDMFile(string fileName, Connection[] connections, ConnectionExportSettings settings)
        {
            ImportExportManager.ExportToRDMFile(fileName, connections, settings);
        }

        public void ExportToRDPFile(Connection connection, string fileName, OpenConnectionMode openConnectionMode)
        {
            ImportExportManager.ExportToRDPFile(connection, fileName, openConnectionMode);
        }

        public BaseConnectionDataSource[] ImportDataSource(string fileName)
        {
            return ImportExportManager.ImportDataSource(fileName);
        }

        /// <summary>
        /// Reads the RDM file by name itself; parameters defaults to null and is forwarded as null
        /// when omitted.
        /// </summary>
        public ImportResult ImportFromRDMFile(string currentGroup, string fileName, ImportParameter parameters = null)
        {
            return ImportExportManager.ImportFromRDMFile(currentGroup, fileName, parameters);
        }

        /// <summary>
        /// Takes an RDMExport that is already in memory, such as one returned by
        /// DeserializeRDMFile, instead of a file name; callBeforeImportFromFile defaults to true
        /// and is forwarded as given.
        /// </summary>
        public ImportResult ImportFromRDMFile(string currentGroup, RDMExport export, bool callBeforeImportFromFile = true, ImportParameter parameters = null)
        {
            return ImportExportManager.ImportFromRDMFile(currentGroup, export, callBeforeImportFromFile, parameters);
        }

        public bool ImportFromRDPBytes(Connection connection, byte[] bytes)
        {
            return ImportExportManager.ImportFromRDPBytes(connection, bytes);
        }

        public void ImportOrLinkFiles(IEnumerable<string> fileNames, bool silent, string currentGroup)
        {
            ImportExportManager.ImportOrLinkFiles(fileNames, currentGroup);
        }

        /// <summary>
        /// masterkey is optional and reaches the manager as null when the caller leaves it out.
        /// </summary>
        public Connection[] ReadConnectionsFromRDMFile(string fileName, string masterkey = null)
        {
            return ImportExportManager.ReadConnectionsFromRDMFile(fileName, masterkey);
        }

        public string Unprotect(string content, string masterKey)
        {
            return ImportExportManager.Unprotect(content, masterKey);
        }

        public string WriteToRDP(Connection connection, OpenConnectionMode openConnectionMode)
        {
            return ImportExportManager.WriteToRDP(connection, openConnectionMode);
        }
    }
#pragma warning restore CS1591
}
