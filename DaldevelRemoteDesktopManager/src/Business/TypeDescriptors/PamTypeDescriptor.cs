using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Describes one kind of privileged-access (PAM) entry.
    /// </summary>
    public partial class PamTypeDescriptor : BaseConnectionTypeDescriptor
    {
        private readonly string name;
        private readonly string svgName;
        private readonly string subType;

        public PamTypeDescriptor(PamConnectionType pamType, string name, string svgName, string subType = null)
        {
            PamType = pamType;
            this.name = name;
            this.svgName = svgName;
            this.subType = subType;
        }

        public PamConnectionType PamType { get; }

        public override object TypeValue => PamType;

        public override string SubType => subType;

        public override string Name => name;

        public override string SvgName => svgName;

        public override ImagePaletteType ImagePaletteType => ImagePaletteType.Credential;
    }
}
