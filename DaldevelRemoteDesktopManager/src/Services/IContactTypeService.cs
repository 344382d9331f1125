using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The contact entry kinds and contact names.
    /// </summary>
    public interface IContactTypeService
    {
        ContactTypeDescriptor[] Descriptors { get; }

        string ServiceName { get; }

        ContactTypeDescriptor Find(ContactConnectionType connectionType, string connectionSubType);

        string FormatContactName(string contactID);

        string FormatContactName(Connection contactConnection);

        string GetTypeID(ContactConnectionType connectionType, string connectionSubType);
    }
}
