using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Import and export of entries and data-source definitions.
    /// </summary>
    public interface IImportExportService : IService
    {
        Connection BuildRDPConnection(string rdpContent, bool applyRDMDefaultOptions);

        RDMExport DeserializeRDMFile(string fileName, string masterkey);

        string ExistList(string computer, string ip);

        void ExportConnectionToCsvFile(IEnumerable<Connection> connections, string fileName, string password);

        void ExportConnectionToHtmlFile(Connection[] connections, string fileName, string password, bool isIncludeCreationMetadata);

        void ExportConnectionToXmlFile(Connection[] connections, string fileName, string password);

        bool ExportDataSource(string fileName, BaseConnectionDataSource dataSource);

        string ExportToRDMString(Connection[] connections, ConnectionExportSettings connectionExportSettings, bool showWaitProgress = true);

        void ExportToCsvFile(string fileName, Connection[] connections, bool includeDetails);

        void ExportToRDMFile(string fileName, Connection[] connections, ConnectionExportSettings settings);

        void ExportToRDPFile(Connection connection, string fileName, OpenConnectionMode openConnectionMode);

        BaseConnectionDataSource[] ImportDataSource(string fileName);

        ImportResult ImportFromRDMFile(string currentGroup, string fileName, ImportParameter parameters = null);

        ImportResult ImportFromRDMFile(string currentGroup, RDMExport export, bool callBeforeImportFromFile = true, ImportParameter parameters = null);

        bool ImportFromRDPBytes(Connection connection, byte[] bytes);

        void ImportOrLinkFiles(IEnumerable<string> fileNames, bool silent, string currentGroup);

        Connection[] ReadConnectionsFromRDMFile(string fileName, string masterkey = null);

        string Unprotect(string content, string masterKey);

        string WriteToRDP(Connection connection, OpenConnectionMode openConnectionMode);
    }
}
