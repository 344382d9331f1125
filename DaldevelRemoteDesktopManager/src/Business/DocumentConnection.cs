using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Settings of a document entry: its kind, where its content is kept and the content itself.
    /// </summary>
    public class DocumentConnection
    {
        public DocumentConnectionType DocumentType { get; set; }

        [DefaultValue(null)]
        public string ConnectionSubType { get; set; }

        public DocumentDataMode DocumentDataMode { get; set; }

        /// <summary>
        /// The content, when it is kept in the entry.
        /// </summary>
        [DefaultValue(null)]
        public byte[] Data { get; set; }

        /// <summary>
        /// The document's file name; for a linked document, the path of the file on disk.
        /// </summary>
        [DefaultValue(null)]
        public string FileName { get; set; }

        [DefaultValue(true)]
        public bool AllowExport { get; set; } = true;
    }

    /// <summary>
    /// Where a document's content is kept.
    /// </summary>
    public enum DocumentDataMode
    {
        /// <summary>In the entry (Data).</summary>
        Embedded,
        /// <summary>In a file on disk (FileName).</summary>
        Linked,
        /// <summary>In an embedded attachment of the data source.</summary>
        File,
        /// <summary>In an embedded attachment of the vault.</summary>
        Vault,
    }
}
