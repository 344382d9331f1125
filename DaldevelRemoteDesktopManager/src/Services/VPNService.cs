/*
 * Gives IVPNService callers VPN opening and closing, open-state queries, inheritance of VPN
 * settings from groups, and descriptor lookups, each forwarded to the static VPNManager. The
 * service keeps no state; open state is queried from VPNManager through GetOpenedConnections and
 * IsOpened. Descriptors is exposed twice: as the typed VPNTypeDescriptor array, and as an
 * IConnectionTypeDescriptor array through an explicit member for IBaseConnectionTypeService.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Managers.VPN;
using Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors;
using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class VPNService : IVPNService
    {
        public VPNTypeDescriptor[] Descriptors => VPNManager.Descriptors;

        public string ServiceName => "VPNService";

        /// <summary>
        /// Returns the same typed array through array covariance. Storing a different descriptor
        /// type into it through this view would throw ArrayTypeMismatchException.
        /// </summary>
        IConnectionTypeDescriptor[] IBaseConnectionTypeService.Descriptors => Descriptors;

        public VpnResult AddVPNGroupInfoAfterPing(Connection connection)
        {
            return VPNManager.AddVPNGroupInfoAfterPing(connection);
        }

        public void ApplyInheritedVPN(Connection connection)
        {
            VPNManager.ApplyInheritedVPN(connection);
        }

        /// <summary>
        /// forceClose defaults to false and is passed on; the bool result comes from the manager.
        /// </summary>
        public bool CloseVPN(Connection connection, bool forceClose = false)
        {
            return VPNManager.CloseVPN(connection, forceClose);
        }

        public VPNTypeDescriptor Find(VPNApplication connectionType, string connectionSubType)
        {
            return VPNManager.Find(connectionType, connectionSubType);
        }

        public string[] GetAllVPNGroupName(Connection[] connections)
        {
            return VPNManager.GetAllVPNGroupName(connections);
        }

        public VPNTypeDescriptor GetInheritedVPNDescriptor(Connection connection, bool isApplicationInherited, bool isConnectModeInherited, VPNTypeDescriptor originalTypeDescriptor)
        {
            return VPNManager.GetInheritedVPNDescriptor(connection, isApplicationInherited, isConnectModeInherited, originalTypeDescriptor);
        }

        /// <summary>
        /// inheritedGroups and engine default to null and reach the manager as null; the credential
        /// variant below has the same shape.
        /// </summary>
        public Connection GetInheritedVPNConnection(Connection connection, Connection[] inheritedGroups = null, ConnectionEngine engine = null)
        {
            return VPNManager.GetInheritedVPNConnection(connection, inheritedGroups, engine);
        }

        public Connection GetInheritedVPNCredentialConnection(Connection connection, Connection[] inheritedGroups = null, ConnectionEngine engine = null)
        {
            return VPNManager.GetInheritedVPNCredentialConnection(connection, inheritedGroups, engine);
        }

        public VPNMode GetInheritedVPNMode(Connection connection)
        {
            return VPNManager.GetInheritedVPNMode(connection);
        }

        public OpenedConnection[] GetOpenedConnections()
        {
            return VPNManager.GetOpenedConnections();
        }

        public bool IsExcludedType(VPNTypeDescriptor vpnTypeDescriptor)
        {
            return VPNManager.IsExcludedType(vpnTypeDescriptor);
        }

        /// <summary>
        /// application is nullable and defaults to null, and is forwarded as given.
        /// </summary>
        public bool IsLinkableVPN(Connection connection, VPNApplication? application = null)
        {
            return VPNManager.IsLinkableVPN(connection, application);
        }

        public bool IsOpened(Connection connection)
        {
            return VPNManager.IsOpened(connection);
        }

        /// <summary>
        /// parameter defaults to null; the VpnResult returned is the manager's own.
        /// </summary>
        public VpnResult OpenVPN(Connection connection, OpenConnectionParameter parameter = null)
        {
            return VPNManager.OpenVPN(connection, parameter);
        }

        public IsOnlineParameter ToVPNIsOnlineParameter(Connection connection)
        {
            return VPNManager.ToVPNIsOnlineParameter(connection);
        }

        public void ShowWaitVPN(int waitTime)
        {
            // The manager's second argument is always null here; only the wait time is supplied.
            VPNManager.ShowWaitVPN(waitTime, null);
        }
    }
}
