using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The VPN kinds, opening and closing entries' VPNs, and the settings they inherit.
    /// </summary>
    public interface IVPNService : IBaseConnectionTypeService
    {
        new VPNTypeDescriptor[] Descriptors { get; }

        VpnResult AddVPNGroupInfoAfterPing(Connection connection);

        void ApplyInheritedVPN(Connection connection);

        bool CloseVPN(Connection connection, bool forceClose = false);

        VPNTypeDescriptor Find(VPNApplication connectionType, string connectionSubType);

        string[] GetAllVPNGroupName(Connection[] connections);

        VPNTypeDescriptor GetInheritedVPNDescriptor(Connection connection, bool isApplicationInherited, bool isConnectModeInherited, VPNTypeDescriptor originalTypeDescriptor);

        Connection GetInheritedVPNConnection(Connection connection, Connection[] inheritedGroups = null, ConnectionEngine engine = null);

        Connection GetInheritedVPNCredentialConnection(Connection connection, Connection[] inheritedGroups = null, ConnectionEngine engine = null);

        VPNMode GetInheritedVPNMode(Connection connection);

        OpenedConnection[] GetOpenedConnections();

        bool IsExcludedType(VPNTypeDescriptor vpnTypeDescriptor);

        bool IsLinkableVPN(Connection connection, VPNApplication? application = null);

        bool IsOpened(Connection connection);

        VpnResult OpenVPN(Connection connection, OpenConnectionParameter parameter = null);

        IsOnlineParameter ToVPNIsOnlineParameter(Connection connection);

        void ShowWaitVPN(int waitTime);
    }
}
