/*
 * Specializes BaseConnectionTypeService for group connection types. It overrides the base class's
 * descriptor list, service name, type lookup and host accessors, and each override returns the
 * result of the static GroupConnectionTypeManager directly. The class holds no state of its own.
 */
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class GroupConnectionTypeService : BaseConnectionTypeService<GroupConnectionType, GroupConnectionTypeDescriptor>
    {
        /// <summary>
        /// Overrides the base property with the manager's descriptor array, typed as
        /// IConnectionTypeDescriptor[] to match the base signature.
        /// </summary>
        public override IConnectionTypeDescriptor[] Descriptors => GroupConnectionTypeManager.Descriptors;
        public override string ServiceName => "GroupConnectionTypeService";

        /// <summary>
        /// The base class's generic arguments fix this override's parameter and return types to
        /// GroupConnectionType and GroupConnectionTypeDescriptor.
        /// </summary>
        public override GroupConnectionTypeDescriptor Find(GroupConnectionType connectionType, string connectionSubType)
        {
            return GroupConnectionTypeManager.Find(connectionType, connectionSubType);
        }

        public override string GetHost(Connection connection, bool resolve = false)
        {
            return GroupConnectionTypeManager.GetHost(connection);
        }   

        public override string GetHostDomain(Connection connection, bool resolving = true)
        {
            return GroupConnectionTypeManager.GetHostDomain(connection);
        }

        public override string GetHostPassword(Connection connection, CredentialResolveMode resolveMode = CredentialResolveMode.SmartResolve)
        {
            return GroupConnectionTypeManager.GetHostPassword(connection);
        }

        public override string GetHostUserName(Connection connection, bool resolving = true)
        {
            return GroupConnectionTypeManager.GetHostUserName(connection);
        }

        /// <summary>
        /// Host and port come back from the manager as a single string.
        /// </summary>
        public override string GetHostWithPort(Connection connection)
        {
            return GroupConnectionTypeManager.GetHostWithPort(connection);
        }
    }
}
