using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The document entry kinds and the reading and preparing of a document's content.
    /// </summary>
    public interface IDocumentTypeService : IBaseConnectionTypeService
    {
        new DocumentTypeDescriptor[] Descriptors { get; }

        byte[] ExportDocumentToBytes(Connection connection);

        string ExportDocumentToText(Connection connection);

        string ExportDocumentToString(Connection connection);

        DocumentTypeDescriptor Find(string fileName);

        DocumentTypeDescriptor Find(Connection connection);

        DocumentTypeDescriptor Find(DocumentConnectionType connectionType, string connectionSubType);

        DocumentConnectionType GetDocumentTypeFromExtension(string fileName);

        string[] GetFilter(DocumentConnectionType documentConnectionType, string connectionSubType);

        string[] GetFilter(Connection connection);

        string GetTypeID(DocumentConnectionType connectionType, string connectionSubType);

        bool IsEditor(Connection connection);

        bool IsEmbeddedDataInAttachment(Connection connection);

        string PrepareDocument(Connection connection, bool tempDocumentReadOnly = true);

        void SetReadOnlyStateOnOpen(Connection connection, string filename, OpenConnectionMode openConnectionMode);
    }
}
