using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Describes one kind of data entry (account, secure note and the like).
    /// </summary>
    public partial class DataEntryConnectionTypeDescriptor : BaseConnectionTypeDescriptor
    {
        private readonly string name;
        private readonly string svgName;

        public DataEntryConnectionTypeDescriptor(DataEntryConnectionType connectionType, string name, string svgName)
        {
            ConnectionType = connectionType;
            this.name = name;
            this.svgName = svgName;
        }

        public DataEntryConnectionType ConnectionType { get; }

        public override object TypeValue => ConnectionType;

        public override string Name => name;

        public override string SvgName => svgName;

        public override string TypeID => DataEntryConnectionTypeManager.GetTypeID(ConnectionType, SubType);

        public override ImagePaletteType ImagePaletteType => ImagePaletteType.DataEntry;
    }
}
