/*
 * Exposes template operations through ITemplateService by forwarding its methods and template
 * lists to the static TemplateManager, so instances hold no template state of their own. Template
 * lists, default-type templates, personal credential and privileged-account entries, and template
 * selection all live in TemplateManager, and arguments mostly pass through as given. The
 * CreateDefaultTypeTemplate overloads differ only in the kind of type identifier they take.
 * Results come back directly from TemplateManager, and any exception it throws propagates to the
 * caller.
 */
using System;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.RemoteDesktopManager.Services.Security;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class TemplateService : ITemplateService
    {
        /// <summary>
        /// Get-only auto-property with no initializer and no constructor in this class, so it
        /// always reads false.
        /// </summary>
        public bool IsLocalTemplateSupported { get; }

        /// <summary>
        /// Get local templates
        /// </summary>
        public Connection[] LocalTemplates => TemplateManager.LocalTemplates;

        public string ServiceName => "TemplateService";

        /// <summary>
        /// Get shared templates
        /// </summary>
        public Connection[] SharedTemplates => TemplateManager.SharedTemplates;

        /// <summary>
        /// Get templates
        /// </summary>
        public SortableBindingList<Connection> Templates => TemplateManager.Templates;

        /// <summary>
        /// Each apply flag is passed through in the same order. By default VPN and custom image are
        /// false and all other flags are true.
        /// </summary>
        public void ApplySpecificSettingsToTemplate(Connection destination, Connection source, bool applyHost = true, bool applyUsername = true, bool applyDomain = true, bool applyPassword = true, bool applyDescription = true, bool applyGroup = true, bool applyVPN = false, bool applyInformation = true, bool applyCustomImage = false)
        {
            TemplateManager.ApplySpecificSettingsToTemplate(destination, source, applyHost, applyUsername, applyDomain, applyPassword, applyDescription, applyGroup, applyVPN, applyInformation, applyCustomImage);
        }

        /// <summary>
        /// Create a Template based on a default template type and sub template
        /// </summary>
        public Connection CreateDefaultTypeTemplate(string defaultTemplateTypeId, string subTemplateId, bool allowNull, string currentGroup, bool reset = false)
        {
            // reset is forwarded here only; the typed overloads below have no reset parameter.
            return TemplateManager.CreateDefaultTypeTemplate(defaultTemplateTypeId, subTemplateId, allowNull, currentGroup, reset);
        }

        /// <summary>
        /// This and the next four overloads take a typed enum (ConnectionType, GroupConnectionType,
        /// DataEntryConnectionType, CredentialResolverConnectionType, DocumentConnectionType). The
        /// compiler picks the overload from the argument's static type.
        /// </summary>
        public Connection CreateDefaultTypeTemplate(ConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return TemplateManager.CreateDefaultTypeTemplate(connectionType, connectionSubType, allowNull, currentGroup);
        }

        public Connection CreateDefaultTypeTemplate(GroupConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return TemplateManager.CreateDefaultTypeTemplate(connectionType, connectionSubType, allowNull, currentGroup);
        }

        public Connection CreateDefaultTypeTemplate(DataEntryConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return TemplateManager.CreateDefaultTypeTemplate(connectionType, connectionSubType, allowNull, currentGroup);
        }

        public Connection CreateDefaultTypeTemplate(CredentialResolverConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return TemplateManager.CreateDefaultTypeTemplate(connectionType, connectionSubType, allowNull, currentGroup);
        }

        public Connection CreateDefaultTypeTemplate(DocumentConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return TemplateManager.CreateDefaultTypeTemplate(connectionType, connectionSubType, allowNull, currentGroup);
        }

        /// <summary>
        /// By default empty results are allowed and defaultType is ConnectionType.Ssh; both go to
        /// the manager as given.
        /// </summary>
        public Connection CreateFromTemplate(string id, bool allowEmpty = true, ConnectionType defaultType = ConnectionType.Ssh)
        {
            return TemplateManager.CreateFromTemplate(id, allowEmpty, defaultType);
        }

        /// <summary>
        /// allowNull defaults to false here and in the two methods after it.
        /// </summary>
        public Connection CreateMyPersonalCredentials(bool allowNull = false)
        {
            return TemplateManager.CreateMyPersonalCredentials(allowNull);
        }

        public Connection CreateMyPersonalPrivateKey(bool allowNull = false)
        {
            return TemplateManager.CreateMyPersonalPrivateKey(allowNull);
        }

        public Connection CreateMyPrivilegedAccount(bool allowNull = false)
        {
            return TemplateManager.CreateMyPrivilegedAccount(allowNull);
        }

        /// <summary>
        /// subTemplateId defaults to null and is passed on as is; HasDefaultTypeTemplate below
        /// takes the same pair of identifiers.
        /// </summary>
        public bool EditDefaultTypeTemplate(string defaultTemplateTypeId, string subTemplateId = null)
        {
            return TemplateManager.EditDefaultTypeTemplate(defaultTemplateTypeId, subTemplateId);
        }

        /// <summary>
        /// Looks up by id, while FindTemplateByName below looks up by name; both return the
        /// manager's Connection directly.
        /// </summary>
        public Connection FindTemplate(string id)
        {
            return TemplateManager.FindTemplate(id);
        }

        public Connection FindTemplateByName(string name)
        {
            return TemplateManager.FindTemplateByName(name);
        }

        public string GetTemplateName(Connection connection)
        {
            return TemplateManager.GetTemplateName(connection);
        }

        public bool HasDefaultTypeTemplate(string defaultTemplateTypeId, string subTemplateId = null)
        {
            return TemplateManager.HasDefaultTypeTemplate(defaultTemplateTypeId, subTemplateId);
        }

        public void InitializeTemplateInstance(Connection connection, bool resetId = true)
        {
            TemplateManager.InitializeTemplateInstance(connection, resetId);
        }

        /// <summary>
        /// The parameter b is forwarded as the manager's second argument without interpretation
        /// here.
        /// </summary>
        public void LegacyAddTemplate(Connection connection, bool b)
        {
            TemplateManager.LegacyAddTemplate(connection, b);
        }

        public void RemoveLocalTemplate(Connection connection)
        {
            // The manager's second argument is fixed to true, so callers of this service cannot
            // choose it.
            TemplateManager.RemoveLocalTemplate(connection, true);
        }

        public void ResetDefaultTypeTemplate(string defaultTemplateTypeId)
        {
            TemplateManager.ResetDefaultTypeTemplate(defaultTemplateTypeId);
        }

        /// <summary>
        /// A null parameters object is the default and is forwarded as null; the privileged-account
        /// resolver below does the same.
        /// </summary>
        public CredentialMyPersonalCredentialResolver ResolveMyDefaultCredentials(CredentialResolveParameters credentialResolveParameters = null)
        {
            return TemplateManager.ResolveMyDefaultCredentials(credentialResolveParameters);
        }

        public CredentialMyPrivilegedAccountResolver ResolveMyPrivilegedAccount(CredentialResolveParameters credentialResolveParameters = null)
        {
            return TemplateManager.ResolveMyPrivilegedAccount(credentialResolveParameters);
        }

        public void SaveMyPersonalCredentialTypeTemplate(Connection myPersonalCredentials)
        {
            TemplateManager.SaveMyPersonalCredentialTypeTemplate(myPersonalCredentials);
        }

        /// <summary>
        /// isOpenWithParameter defaults to false and goes to the manager as given.
        /// </summary>
        public Connection SelectAddEntryTemplate(bool isOpenWithParameter = false)
        {
            return TemplateManager.SelectAddEntryTemplate(isOpenWithParameter);
        }

        public Connection SelectHostConnectorTemplate(Guid[] templatesID, bool allowLocalTemplates)
        {
            return TemplateManager.SelectHostConnectorTemplate(templatesID, allowLocalTemplates);
        }

        public Connection SelectTemplate(bool keepId = false, Connection[] templates = null, bool allowLocalTemplates = false, bool isOpenWithParameters = false)
        {
            return TemplateManager.SelectTemplate(keepId, templates, isOpenWithParameters);
        }

        public void SetTemplateSourceID(Connection connection, bool resetID)
        {
            // resetID is forwarded unchanged; InitializeTemplateInstance above takes the same kind
            // of flag but defaults it to true.
            TemplateManager.SetTemplateSourceID(connection, resetID);
        }
    }
}
