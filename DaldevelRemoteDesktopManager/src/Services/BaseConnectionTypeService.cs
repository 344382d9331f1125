using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Base of the entry-kind services whose kinds also carry host and credential settings. The
    /// host getters answer nothing unless a service overrides them.
    /// </summary>
    public abstract class BaseConnectionTypeService<TType, TDescriptor> : IBaseConnectionTypeService<TType, TDescriptor>
        where TDescriptor : class, IConnectionTypeDescriptor
    {
        public abstract IConnectionTypeDescriptor[] Descriptors { get; }

        public abstract string ServiceName { get; }

        /// <summary>
        /// The registry's array seen with its own element type.
        /// </summary>
        TDescriptor[] IBaseConnectionTypeService<TType, TDescriptor>.Descriptors => (TDescriptor[])Descriptors;

        public abstract TDescriptor Find(TType connectionType, string connectionSubType);

        public virtual string GetHost(Connection connection, bool resolve = false)
        {
            return null;
        }

        public virtual string GetHostDomain(Connection connection, bool resolving = true)
        {
            return null;
        }

        public virtual string GetHostPassword(Connection connection, CredentialResolveMode resolveMode = CredentialResolveMode.SmartResolve)
        {
            return null;
        }

        public virtual int GetHostPort(Connection connection)
        {
            return 0;
        }

        public virtual string GetHostUserName(Connection connection, bool resolving = true)
        {
            return null;
        }

        public virtual string GetHostWithPort(Connection connection)
        {
            return null;
        }
    }
}
