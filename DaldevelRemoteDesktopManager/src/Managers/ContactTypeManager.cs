/*
 * Keeps a static registry of contact type descriptors, built once by the static constructor, and
 * offers lookups and helpers over it. Each lookup matches a connection type plus a subtype,
 * compared case-insensitively, and returns the first match in registration order, or null if none
 * match. Name formatting looks up a contact ID in the data source engine, then the global engine,
 * then the private vault engine, and expands the name of the first hit. Support checks pass a
 * found descriptor on to SupportManager.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.Utils;
using RemoteDesktopManager.AddOn;
using System.Collections.Generic;


namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class ContactTypeManager
    {
        /// <summary>
        /// Only Load, called from the static constructor, fills this list; its order decides which
        /// descriptor Find returns when several would match.
        /// </summary>
        static readonly List<ContactTypeDescriptor> descriptors = new List<ContactTypeDescriptor>();
        static ContactTypeManager()
        {
            Load();
        }

        /// <summary>
        /// Each call returns a new array, so callers cannot add to or remove from the registry
        /// through it.
        /// </summary>
        public static ContactTypeDescriptor[] Descriptors { get { return descriptors.ToArray(); } }

        public static void EditContactCredentials(CredentialInfo credentialInfo, bool isViewMode)
        {
            UIService.EditContactCredentials(credentialInfo, isViewMode);
        }

        public static ContactTypeDescriptor Find(ContactConnectionType connectionType, string connectionSubType)
        {
            foreach (ContactTypeDescriptor descriptor in descriptors)
            {
                // Both subtypes go through NullToEmpty and ToUpper before comparison, so "abc" and
                // "ABC" match.
                if (descriptor.ConnectionType == connectionType && descriptor.SubType.NullToEmpty().ToUpper() == connectionSubType.NullToEmpty().ToUpper())
                {
                    return descriptor;
                }
            }
            return null;
        }

        public static ContactTypeDescriptor Find(Connection connection)
        {
            // A null connection, or one that is not a contact, yields null without scanning the
            // registry.
            if (connection == null || connection.ConnectionType != ConnectionType.Contact)
                return null;

            foreach (ContactTypeDescriptor descriptor in descriptors)
            {
                if (descriptor.ConnectionType == connection.MetaInformation.ContactType && descriptor.SubType.NullToEmpty().ToUpper() == connection.MetaInformation.ConnectionSubType.NullToEmpty().ToUpper())
                {
                    return descriptor;
                }
            }
            return null;
        }

        public static string FormatContactName(string contactID)
        {
            // Engines are tried in a fixed order and the first non-null result wins; if all three
            // miss, the overload below receives null and returns an empty string.
            Connection connection = EngineCurrencyManager.DataSourceEngine.FindConnection(contactID);

            if (connection == null)
            {
                connection = EngineCurrencyManager.GlobalEngine.FindConnection(contactID);
            }

            if (connection == null)
            {
                connection = EngineCurrencyManager.PrivateVaultEngine.FindConnection(contactID);

            }


            return FormatContactName(connection);
        }

        public static string FormatContactName(Connection contactConnection)
        {
            // Returns an empty string rather than null for a missing or non-contact connection.
            if (contactConnection == null || contactConnection.ConnectionType != ConnectionType.Contact)
                return string.Empty;

            return contactConnection.GetNameExpanded();
        }

        public static string GetHostPassword(Connection connection)
        {
            if (connection == null)
                return null;

            return connection.MetaInformation.ContactPassword;
        }

        public static OpenConnectionMode GetDefaultAction(Connection connection)
        {
            // A null connection falls back to Edit; otherwise the result depends only on the
            // global option, not on the connection itself.
            if (connection == null)
                return OpenConnectionMode.Edit;

            switch (OptionManager.Options.DefaultContactAction)
            {
                case DefaultEntryAction.Open:
                    return OpenConnectionMode.Edit;
                case DefaultEntryAction.CloudMode:
                    return OpenConnectionMode.WebClient;
                case DefaultEntryAction.Url:
                    return OpenConnectionMode.URL;
                case DefaultEntryAction.CorporateMode:
                    return OpenConnectionMode.Interactive;
                // Any option value not listed above also maps to Edit.
                default:
                    return OpenConnectionMode.Edit;
            }
        }

        public static string GetSoftwareContactName(SoftwareContactItem contactItem)
        {
            if (contactItem == null)
                return string.Empty;

            // A non-empty contact ID takes precedence over Name, even when it resolves to nothing,
            // in which case the result is an empty string.
            if (!string.IsNullOrEmpty(contactItem.ContactID))
            {
                return FormatContactName(contactItem.ContactID);
            }
            return contactItem.Name;
        }

        public static string GetTypeID(ContactConnectionType connectionType, string connectionSubType)
        {

            // For the Contact type the subtype is ignored and the ID is "Contact" followed by the
            // type name, giving "ContactContact". Other types append the subtype with no
            // separator.
            if (connectionType == ContactConnectionType.Contact)
                return "Contact" + connectionType.ToString();

            if (string.IsNullOrEmpty(connectionSubType))
                return connectionType.ToString();

            return connectionType.ToString() + connectionSubType;
        }

        public static bool IsSupported(ConnectionMetaInformation connection)
        {
            // The argument must not be null, since its properties are read without a check.
            ContactTypeDescriptor descriptor = Find(connection.ContactType, connection.ConnectionSubType);

            return descriptor != null && SupportManager.IsSupported(descriptor);
        }

        public static bool IsSupported(ContactConnectionType type, string subType)
        {
            ContactTypeDescriptor descriptor = Find(type, subType);
            return descriptor != null && SupportManager.IsSupported(descriptor);
        }


        /// <summary>
        /// Registration order is the search order used by both Find overloads.
        /// </summary>
        static void Load()
        {
            descriptors.Add(new ContactTypeTeamDescriptor());
            descriptors.Add(new ContactTypeDefaultDescriptor());
            descriptors.Add(new ContactTypeEmployeeDescriptor());
            descriptors.Add(new ContactTypeCompanyDescriptor());
            descriptors.Add(new ContactTypeCustomerDescriptor());
            descriptors.Add(new ContactTypeSiteDescriptor());
            descriptors.Add(new ContactTypeSupplierDescriptor());
            descriptors.Add(new ContactTypeFamilyDescriptor());
            descriptors.Add(new ContactTypeSupportDescriptor());
        }
    }
}
