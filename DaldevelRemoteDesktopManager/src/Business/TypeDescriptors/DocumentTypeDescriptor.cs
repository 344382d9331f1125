using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Describes one kind of document entry: its file extensions and whether the program edits
    /// it as text.
    /// </summary>
    public class DocumentTypeDescriptor : BaseConnectionTypeDescriptor
    {
        private readonly string name;
        private readonly string svgName;

        public DocumentTypeDescriptor(DocumentConnectionType connectionType, string name, string svgName, bool isEditor, params string[] extensions)
        {
            ConnectionType = connectionType;
            this.name = name;
            this.svgName = svgName;
            IsEditor = isEditor;
            Extensions = extensions;
        }

        public DocumentConnectionType ConnectionType { get; }

        public override object TypeValue => ConnectionType;

        public override string Name => name;

        public override string SvgName => svgName;

        public override string TypeID => DocumentTypeManager.GetTypeID(ConnectionType, SubType);

        public override ImagePaletteType ImagePaletteType => ImagePaletteType.Document;

        /// <summary>
        /// True when the program edits the document as text.
        /// </summary>
        public bool IsEditor { get; }

        /// <summary>
        /// File extensions with their dot, lower case; empty for documents that are not files.
        /// </summary>
        public string[] Extensions { get; }
    }
}
