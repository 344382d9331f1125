using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// A service over one registry of entry kinds.
    /// </summary>
    public interface IBaseConnectionTypeService
    {
        IConnectionTypeDescriptor[] Descriptors { get; }

        string ServiceName { get; }
    }

    /// <summary>
    /// A service over one registry of entry kinds, typed by the kind enum and descriptor class.
    /// </summary>
    public interface IBaseConnectionTypeService<TType, TDescriptor> : IBaseConnectionTypeService
    {
        new TDescriptor[] Descriptors { get; }

        TDescriptor Find(TType connectionType, string connectionSubType);
    }
}
