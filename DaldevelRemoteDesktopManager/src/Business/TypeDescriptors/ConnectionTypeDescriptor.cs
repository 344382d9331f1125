using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Describes one kind of session entry (RDP, VNC, web, ...).
    /// </summary>
    public partial class ConnectionTypeDescriptor : BaseConnectionTypeDescriptor
    {
        private readonly string name;
        private readonly string svgName;
        private readonly string subType;

        public ConnectionTypeDescriptor(ConnectionType connectionType, string name, string svgName, string subType = null)
        {
            ConnectionType = connectionType;
            this.name = name;
            this.svgName = svgName;
            this.subType = subType;
        }

        public ConnectionType ConnectionType { get; }

        public override object TypeValue => ConnectionType;

        public override string SubType => subType;

        public override string Name => name;

        public override string SvgName => svgName;

        public override ImagePaletteType ImagePaletteType => ImagePaletteType.Session;

        /// <summary>
        /// Points the entry at another port (e.g. the local end of a VPN's dynamic port).
        /// </summary>
        public virtual void SetHostPort(Connection connection, int port)
        {
            connection.HostPort = port;
        }
    }
}
