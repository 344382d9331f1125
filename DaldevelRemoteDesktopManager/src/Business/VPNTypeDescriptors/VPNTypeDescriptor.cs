using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Managers.VPN;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// One kind of VPN (VPNApplication + sub-type) and the opener that brings it up.
    /// </summary>
    public abstract class VPNTypeDescriptor : BaseConnectionTypeDescriptor
    {
        public abstract VPNApplication Application { get; }

        public virtual string ApplicationSubType => null;

        public override object TypeValue => Application;

        public override string SubType => ApplicationSubType;

        public override ImagePaletteType ImagePaletteType => ImagePaletteType.VPN;

        public virtual bool SupportCredentials => false;

        public virtual bool SupportDynamicPort => false;

        public virtual void SetDynamicPort(Connection connection, int port)
        {
        }

        /// <summary>
        /// True while a client started for the entry is running.
        /// </summary>
        public virtual bool IsOpened(Connection connection)
        {
            return connection != null && VPNClientProcessManager.IsRunning(connection);
        }

        public virtual OpenedConnection[] GetOpenedConnections()
        {
            return VPNClientProcessManager.GetRunning(Application, ApplicationSubType).Select(id => new OpenedConnection { ConnectionID = id }).ToArray();
        }

        /// <summary>
        /// Null for the kinds this platform cannot open.
        /// </summary>
        public abstract VPNOpener CreateOpener();
    }
}
