/*
 * Exposes document-type operations through IDocumentTypeService by forwarding each call, with its
 * arguments unchanged, to the static DocumentTypeManager. The class keeps no state of its own, so
 * every member returns whatever the manager returns and any two instances behave alike.
 * Descriptors is offered twice: once as the concrete DocumentTypeDescriptor array, and once
 * through an explicit interface implementation as the IConnectionTypeDescriptor array that
 * IBaseConnectionTypeService expects. The remaining members cover lookups, file filters, export,
 * document preparation and read-only state.
 */
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class DocumentTypeService : IDocumentTypeService
    {
        public DocumentTypeDescriptor[] Descriptors => DocumentTypeManager.Descriptors;
        public string ServiceName => "DocumentTypeService";
        /// <summary>
        /// Reuses the public Descriptors property. The DocumentTypeDescriptor array is handed out
        /// as IConnectionTypeDescriptor[] through array covariance, so storing an element of any
        /// other descriptor type into it through this view throws ArrayTypeMismatchException.
        /// </summary>
        IConnectionTypeDescriptor[] IBaseConnectionTypeService.Descriptors => this.Descriptors;

        public byte[] ExportDocumentToBytes(Connection connection)
        {
            return DocumentTypeManager.ExportDocumentToBytes(connection);
        }

        public string ExportDocumentToText(Connection connection)
        {
            return DocumentTypeManager.ExportDocumentToText(connection);
        }

        public string ExportDocumentToString(Connection connection)
        {
            return DocumentTypeManager.ExportDocumentToString(connection);
        }

        /// <summary>
        /// There are three Find overloads: by file name, by connection, and by type plus subtype.
        /// Each is chosen at compile time from the argument types, and each goes to the matching
        /// manager overload.
        /// </summary>
        public DocumentTypeDescriptor Find(string fileName)
        {
            return DocumentTypeManager.Find(fileName);
        }

        public DocumentTypeDescriptor Find(Connection connection)
        {
            return DocumentTypeManager.Find(connection);
        }

        public DocumentConnectionType GetDocumentTypeFromExtension(string fileName)
        {
            return DocumentTypeManager.GetDocumentTypeFromExtension(fileName);
        }

        public DocumentTypeDescriptor Find(DocumentConnectionType connectionType, string connectionSubType)
        {
            return DocumentTypeManager.Find(connectionType, connectionSubType);
        }

        public string[] GetFilter(DocumentConnectionType documentConnectionType, string connectionSubType)
        {
            return DocumentTypeManager.GetFilter(documentConnectionType, connectionSubType);
        }

        public string[] GetFilter(Connection connection)
        {
        	return DocumentTypeManager.GetFilter(connection);
        }

        public string GetTypeID(DocumentConnectionType connectionType, string connectionSubType)
        {
            return DocumentTypeManager.GetTypeID(connectionType, connectionSubType);
        }

        public bool IsEditor(Connection connection)
        {
            return DocumentTypeManager.IsEditor(connection);
        }

        public bool IsEmbeddedDataInAttachment(Connection connection)
        {
            return DocumentTypeManager.IsEmbeddedDataInAttachment(connection);
        }

        /// <summary>
        /// tempDocumentReadOnly defaults to true at this level, so a caller that leaves it out
        /// sends true to the manager.
        /// </summary>
        public string PrepareDocument(Connection connection, bool tempDocumentReadOnly = true)
        {
            return DocumentTypeManager.PrepareDocument(connection, tempDocumentReadOnly);
        }

        /// <summary>
        /// Returns nothing; any effect of this call is whatever the manager does with the
        /// connection, file name and open mode.
        /// </summary>
        public void SetReadOnlyStateOnOpen(Connection connection, string filename, OpenConnectionMode openConnectionMode)
        {
            DocumentTypeManager.SetReadOnlyStateOnOpen(connection, filename, openConnectionMode);
        }
    }
}
