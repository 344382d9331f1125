/*
 * Gives access to credential resolver type descriptors through the static CredentialTypeManager,
 * holding no state itself. A descriptor can be looked up either from a whole Connection or from a
 * type and sub type pair, and the typed Descriptors view reuses the untyped one.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class CredentialTypeService : IBaseConnectionTypeService<CredentialResolverConnectionType, CredentialResolverConnectionTypeDescriptor>
    {
        public IConnectionTypeDescriptor[] Descriptors
        {
            get
            {
                return Daldevel.RemoteDesktopManager.Managers.CredentialTypeManager.Descriptors;
            }
        }
        public string ServiceName
        {
            get
            {
                return "CredentialTypeService";
            }
        }
        /// <summary>
        /// Reached only through the interface. It casts the untyped array, which throws
        /// InvalidCastException unless the manager's array was created with
        /// CredentialResolverConnectionTypeDescriptor or a derived type as its element type.
        /// </summary>
        CredentialResolverConnectionTypeDescriptor[] IBaseConnectionTypeService<CredentialResolverConnectionType, CredentialResolverConnectionTypeDescriptor>.Descriptors
        {
            get
            {
                return (Daldevel.RemoteDesktopManager.Business.CredentialResolverConnectionTypeDescriptor[])Descriptors;
            }
        }
        public CredentialResolverConnectionTypeDescriptor Find(Connection connection)
        {
            return Daldevel.RemoteDesktopManager.Managers.CredentialTypeManager.Find(connection);
        }
        public CredentialResolverConnectionTypeDescriptor Find(CredentialResolverConnectionType connectionType, string connectionSubType)
        {
            return Daldevel.RemoteDesktopManager.Managers.CredentialTypeManager.Find(connectionType, connectionSubType);
        }
    }
}
