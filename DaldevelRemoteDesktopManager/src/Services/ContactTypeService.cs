/*
 * Exposes the contact type catalogue by forwarding every call to the static ContactTypeManager, so
 * the service keeps no state of its own and all instances see the same descriptors. Descriptors is
 * offered three ways: the public property returns the manager's array typed as
 * IConnectionTypeDescriptor[], and both interface-specific versions reuse that property and cast
 * the result to ContactTypeDescriptor[].
 */
using System.Diagnostics.CodeAnalysis;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class ContactTypeService : IBaseConnectionTypeService<ContactConnectionType, ContactTypeDescriptor>, IContactTypeService
    {
        public IConnectionTypeDescriptor[] Descriptors
        {
            get
            {
                return Daldevel.RemoteDesktopManager.Managers.ContactTypeManager.Descriptors;
            }
        }
        public string ServiceName
        {
            get
            {
                return "ContactTypeService";
            }
        }
        /// <summary>
        /// The array cast succeeds only when the manager's array was created as
        /// ContactTypeDescriptor[] or with a derived element type; otherwise it throws
        /// InvalidCastException. The cast returns the same array object, not a copy.
        /// </summary>
        ContactTypeDescriptor[] IContactTypeService.Descriptors
        {
            get
            {
                return (Daldevel.RemoteDesktopManager.Business.ContactTypeDescriptor[])Descriptors;
            }
        }
        ContactTypeDescriptor[] IBaseConnectionTypeService<ContactConnectionType, ContactTypeDescriptor>.Descriptors
        {
            get
            {
                return (Daldevel.RemoteDesktopManager.Business.ContactTypeDescriptor[])Descriptors;
            }
        }
        public ContactTypeDescriptor Find(ContactConnectionType connectionType, string connectionSubType)
        {
            return Daldevel.RemoteDesktopManager.Managers.ContactTypeManager.Find(connectionType, connectionSubType);
        }
        public string FormatContactName(string contactID)
        {
            return Daldevel.RemoteDesktopManager.Managers.ContactTypeManager.FormatContactName(contactID);
        }
        public string FormatContactName(Connection contactConnection)
        {
            return Daldevel.RemoteDesktopManager.Managers.ContactTypeManager.FormatContactName(contactConnection);
        }
        public string GetTypeID(ContactConnectionType connectionType, string connectionSubType)
        {
            return Daldevel.RemoteDesktopManager.Managers.ContactTypeManager.GetTypeID(connectionType, connectionSubType);
        }
    }
}
