using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Session entry kinds, each lookup forwarded to ConnectionTypeManager.
    /// </summary>
    public class ConnectionTypeService : BaseConnectionTypeService<ConnectionType, ConnectionTypeDescriptor>
    {
        public override IConnectionTypeDescriptor[] Descriptors => ConnectionTypeManager.Descriptors;

        public override string ServiceName => "ConnectionTypeService";

        public override ConnectionTypeDescriptor Find(ConnectionType connectionType, string connectionSubType)
        {
            return ConnectionTypeManager.Find(connectionType, connectionSubType);
        }
    }
}
