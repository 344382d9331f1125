using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Describes one kind of credential entry: where its credentials are kept or resolved from.
    /// </summary>
    public partial class CredentialResolverConnectionTypeDescriptor : BaseConnectionTypeDescriptor
    {
        private readonly string name;
        private readonly string svgName;
        private readonly string subType;

        public CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType connectionType, string name, string svgName, string subType = null)
        {
            ConnectionType = connectionType;
            this.name = name;
            this.svgName = svgName;
            this.subType = subType;
        }

        public CredentialResolverConnectionType ConnectionType { get; }

        public override object TypeValue => ConnectionType;

        public override string SubType => subType;

        public override string Name => name;

        public override string SvgName => svgName;

        public override string TypeID => CredentialTypeManager.GetTypeID(ConnectionType, SubType);

        public override ImagePaletteType ImagePaletteType => ImagePaletteType.Credential;
    }
}
