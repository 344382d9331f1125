using System.Text;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Registry of the document entry kinds, with their file extensions, and the reading and
    /// preparing of a document's content.
    /// </summary>
    public static class DocumentTypeManager
    {
        private static readonly List<DocumentTypeDescriptor> descriptors = new List<DocumentTypeDescriptor>
        {
            new DocumentTypeDescriptor(DocumentConnectionType.PDF, "PDF", "PDF", false, ".pdf"),
            new DocumentTypeDescriptor(DocumentConnectionType.AdobeReader, "Adobe Reader", "PDF", false),
            new DocumentTypeDescriptor(DocumentConnectionType.ASCII, "Text", "Text", true, ".txt", ".log", ".ini", ".cfg", ".conf"),
            new DocumentTypeDescriptor(DocumentConnectionType.CSV, "CSV", "Spreadsheet", true, ".csv"),
            new DocumentTypeDescriptor(DocumentConnectionType.HTML, "HTML", "Html", true, ".html", ".htm"),
            new DocumentTypeDescriptor(DocumentConnectionType.RichText, "Rich Text", "Text", true, ".rtf"),
            new DocumentTypeDescriptor(DocumentConnectionType.Markdown, "Markdown", "Text", true, ".md", ".markdown"),
            new DocumentTypeDescriptor(DocumentConnectionType.JPEG, "JPEG Image", "Image", false, ".jpg", ".jpeg"),
            new DocumentTypeDescriptor(DocumentConnectionType.PNG, "PNG Image", "Image", false, ".png"),
            new DocumentTypeDescriptor(DocumentConnectionType.Bitmap, "Bitmap Image", "Image", false, ".bmp"),
            new DocumentTypeDescriptor(DocumentConnectionType.Image, "Image", "Image", false, ".gif", ".tif", ".tiff", ".ico", ".svg"),
            new DocumentTypeDescriptor(DocumentConnectionType.MicrosoftOffice, "Microsoft Office", "Word", false, ".doc", ".docx", ".xls", ".xlsx", ".ppt", ".pptx"),
            new DocumentTypeDescriptor(DocumentConnectionType.Visio, "Visio", "Visio", false, ".vsd", ".vsdx"),
            new DocumentTypeDescriptor(DocumentConnectionType.DCT, "Dictionary", "Text", false, ".dct"),
            new DocumentTypeDescriptor(DocumentConnectionType.Captura, "Captura", "Video", false, ".mp4"),
            new DocumentTypeDescriptor(DocumentConnectionType.OfficeOnline, "Office Online", "Web", false),
            new DocumentTypeDescriptor(DocumentConnectionType.Miro, "Miro", "Web", false),
            new DocumentTypeDescriptor(DocumentConnectionType.LucidChart, "Lucidchart", "Web", false),
            new DocumentTypeDescriptor(DocumentConnectionType.GuacamoleServer, "Guacamole Server", "Web", false),
            new DocumentTypeDescriptor(DocumentConnectionType.GuacdServer, "Guacd Server", "Server", false),
            new DocumentTypeDescriptor(DocumentConnectionType.Placeholder, "Placeholder", "Document", false),
        };

        /// <summary>
        /// A copy, so callers cannot change the registry.
        /// </summary>
        public static DocumentTypeDescriptor[] Descriptors => descriptors.ToArray();

        /// <summary>
        /// First descriptor of the kind whose sub-type matches, case-insensitively, null equal to
        /// empty; null when none.
        /// </summary>
        public static DocumentTypeDescriptor Find(DocumentConnectionType connectionType, string connectionSubType)
        {
            foreach (DocumentTypeDescriptor descriptor in descriptors)
            {
                if (descriptor.ConnectionType == connectionType && descriptor.SubType.NullToEmpty().ToUpper() == connectionSubType.NullToEmpty().ToUpper())
                {
                    return descriptor;
                }
            }
            return null;
        }

        /// <summary>
        /// The descriptor of a document entry; null for any other entry.
        /// </summary>
        public static DocumentTypeDescriptor Find(Connection connection)
        {
            if (connection == null || connection.ConnectionType != ConnectionType.Document)
            {
                return null;
            }
            return Find(connection.Document.DocumentType, connection.Document.ConnectionSubType);
        }

        /// <summary>
        /// The first descriptor that lists the file's extension; null when none does.
        /// </summary>
        public static DocumentTypeDescriptor Find(string fileName)
        {
            string extension = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
            if (extension.Length == 0)
            {
                return null;
            }
            return descriptors.FirstOrDefault(d => d.Extensions.Contains(extension));
        }

        /// <summary>
        /// The kind of a file from its extension; Placeholder when no kind lists it.
        /// </summary>
        public static DocumentConnectionType GetDocumentTypeFromExtension(string fileName)
        {
            DocumentTypeDescriptor descriptor = Find(fileName);
            return descriptor == null ? DocumentConnectionType.Placeholder : descriptor.ConnectionType;
        }

        /// <summary>
        /// File-dialog patterns of the kind ("*.pdf"); "*.*" for a kind without extensions.
        /// </summary>
        public static string[] GetFilter(DocumentConnectionType documentConnectionType, string connectionSubType)
        {
            DocumentTypeDescriptor descriptor = Find(documentConnectionType, connectionSubType);
            if (descriptor == null || descriptor.Extensions.Length == 0)
            {
                return new[] { "*.*" };
            }
            return descriptor.Extensions.Select(e => "*" + e).ToArray();
        }

        public static string[] GetFilter(Connection connection)
        {
            return GetFilter(connection.Document.DocumentType, connection.Document.ConnectionSubType);
        }

        public static string GetTypeID(DocumentConnectionType connectionType, string connectionSubType)
        {
            return connectionType.ToString() + connectionSubType;
        }

        public static bool IsEditor(Connection connection)
        {
            DocumentTypeDescriptor descriptor = Find(connection);
            return descriptor != null && descriptor.IsEditor;
        }

        /// <summary>
        /// True when the content is kept in an embedded attachment (File and Vault modes).
        /// </summary>
        public static bool IsEmbeddedDataInAttachment(Connection connection)
        {
            return connection != null && connection.ConnectionType == ConnectionType.Document && (connection.Document.DocumentDataMode == DocumentDataMode.File || connection.Document.DocumentDataMode == DocumentDataMode.Vault);
        }

        /// <summary>
        /// The content: the linked file's bytes, or the bytes kept in the entry. Null for a
        /// document without content or a missing file.
        /// </summary>
        public static byte[] ExportDocumentToBytes(Connection connection)
        {
            if (connection == null || connection.ConnectionType != ConnectionType.Document)
            {
                return null;
            }
            DocumentConnection document = connection.Document;
            if (document.DocumentDataMode == DocumentDataMode.Linked)
            {
                return File.Exists(document.FileName) ? File.ReadAllBytes(document.FileName) : null;
            }
            return document.Data;
        }

        /// <summary>
        /// The content read as UTF-8 text.
        /// </summary>
        public static string ExportDocumentToText(Connection connection)
        {
            byte[] data = ExportDocumentToBytes(connection);
            return data == null ? null : Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// The content as Base64 text.
        /// </summary>
        public static string ExportDocumentToString(Connection connection)
        {
            byte[] data = ExportDocumentToBytes(connection);
            return data == null ? null : Convert.ToBase64String(data);
        }

        /// <summary>
        /// The path of a file that holds the document: the linked file itself, or a copy of the
        /// content in the temporary folder (read-only when asked). Null without content.
        /// </summary>
        public static string PrepareDocument(Connection connection, bool tempDocumentReadOnly = true)
        {
            if (connection == null || connection.ConnectionType != ConnectionType.Document)
            {
                return null;
            }
            DocumentConnection document = connection.Document;
            if (document.DocumentDataMode == DocumentDataMode.Linked)
            {
                return document.FileName;
            }
            byte[] data = ExportDocumentToBytes(connection);
            if (data == null)
            {
                return null;
            }
            string fileName = Path.GetFileName(document.FileName);
            if (string.IsNullOrEmpty(fileName))
            {
                DocumentTypeDescriptor descriptor = Find(connection);
                fileName = connection.ID + (descriptor != null && descriptor.Extensions.Length > 0 ? descriptor.Extensions[0] : string.Empty);
            }
            string folder = Path.Combine(FileManager.TempDirectory, connection.ID.ToString());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, fileName);
            if (File.Exists(path))
            {
                File.SetAttributes(path, FileAttributes.Normal);
            }
            File.WriteAllBytes(path, data);
            if (tempDocumentReadOnly)
            {
                File.SetAttributes(path, FileAttributes.ReadOnly);
            }
            return path;
        }

        /// <summary>
        /// Makes the opened file writable when it is opened for editing, read-only otherwise.
        /// </summary>
        public static void SetReadOnlyStateOnOpen(Connection connection, string filename, OpenConnectionMode openConnectionMode)
        {
            if (connection == null || string.IsNullOrEmpty(filename) || !File.Exists(filename))
            {
                return;
            }
            FileAttributes attributes = File.GetAttributes(filename);
            attributes = openConnectionMode == OpenConnectionMode.Edit ? attributes & ~FileAttributes.ReadOnly : attributes | FileAttributes.ReadOnly;
            File.SetAttributes(filename, attributes);
        }
    }
}
