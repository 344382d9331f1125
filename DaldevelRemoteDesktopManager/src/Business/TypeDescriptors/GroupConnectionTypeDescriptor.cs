using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Describes one kind of folder entry.
    /// </summary>
    public class GroupConnectionTypeDescriptor : BaseConnectionTypeDescriptor
    {
        private readonly string name;
        private readonly string svgName;

        public GroupConnectionTypeDescriptor(GroupConnectionType connectionType, string name, string svgName)
        {
            ConnectionType = connectionType;
            this.name = name;
            this.svgName = svgName;
        }

        public GroupConnectionType ConnectionType { get; }

        public override object TypeValue => ConnectionType;

        public override string Name => name;

        public override string SvgName => svgName;

        public override ImagePaletteType ImagePaletteType => ImagePaletteType.Folder;
    }
}
