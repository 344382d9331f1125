/*
 * Answers whether a connection type descriptor or a sub-type name is supported, and whether new
 * items of a type may be added. It keeps three static lookup tables, each built on its first read
 * and then reused: registered type values mapped to flags of allowed actions, add-on GUIDs mapped
 * to a flag, and sub-type names mapped to a flag. IsSupported and IsAddSupport follow the same
 * path: a null descriptor is rejected, an unregistered type is rejected, a type whose string form
 * is "AddOn" is decided by its SubType GUID in the add-on table, and any other type is decided by
 * its action flags.
 */
using System;
using System.Collections.Generic;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// All members are static, so the tables are shared by every caller in the process and an
    /// instance of this class adds nothing.
    /// </summary>
    public class SupportManager
    {
        /// <summary>
        /// Stays null until SupportedAddOn is first read; afterwards it holds the table built by
        /// BuildSupportedAddOnDictionary.
        /// </summary>
        private static Dictionary<Guid, bool> supportedAddOn;

        private static Dictionary<Guid, bool> SupportedAddOn
        {
            get
            {
                // The build method assigns the field itself, so this check only triggers the first
                // build; every later read returns the same dictionary.
                if (supportedAddOn == null)
                {
                    BuildSupportedAddOnDictionary();
                }

                return supportedAddOn;
            }
        }

        /// <summary>
        /// Action values combine as bits: Add is 1, Edit is 2, and AddEdit is their union 3, so one
        /// entry can allow both actions.
        /// </summary>
        [Flags]
        private enum SupportedAction
        {
            None = 0x00,
            Add = 0x01,
            Edit = 0x02,

            AddEdit = 0x03
        };

        /// <summary>
        /// Keys from several type groups share this one table as object, so a lookup relies on each
        /// key's own Equals; for enum values that means both the enum type and the member must
        /// match, not just the underlying number.
        /// </summary>
        private static Dictionary<object, SupportedAction> supportedDescriptor;

        private static Dictionary<object, SupportedAction> SupportedDescriptor
        {
            get
            {
                if (supportedDescriptor == null)
                {
                    BuildSupportedDescriptorDictonary();
                }

                return supportedDescriptor;
            }
        }

        /// <summary>
        /// Stays null until SupportedSubTypes is first read; it then maps exact sub-type names to a
        /// flag.
        /// </summary>
        private static Dictionary<string, bool> supportedSubTypes;

        private static Dictionary<string, bool> SupportedSubTypes
        {
            get
            {
                if (supportedSubTypes == null)
                {
                    BuildSupportedSubTypes();

                }

                return supportedSubTypes;
            }
        }
        
        /// <summary>
        /// Returns true only when adding a new item of the descriptor's type is allowed. A type
        /// that is missing from the table and a type registered with None both give false, as does
        /// a null descriptor.
        /// </summary>
        public static bool IsAddSupport(IConnectionTypeDescriptor descriptor)
        {
            if (descriptor == null)
            {
                return false;
            }
            
            var type = descriptor.TypeValue;

            // If TypeValue were null, ContainsKey would throw ArgumentNullException rather than
            // return false.
            if (SupportedDescriptor.ContainsKey(type))
            {
                // Any registered type whose string form is "AddOn" takes this branch, whichever
                // group it comes from, so its own SupportedAction entry is not consulted; the
                // answer rests only on the descriptor's SubType.
                if (type.ToString() == "AddOn")
                {
                    // SubType must parse as a GUID, be present in the add-on table and map to
                    // true. A null or non-GUID SubType makes TryParse fail and the result is
                    // false; the GUID comparison is by value, so the letter case of the SubType
                    // string does not matter.
                    return Guid.TryParse(descriptor.SubType, out var guidSubType) && SupportedAddOn.ContainsKey(guidSubType) && SupportedAddOn[guidSubType];
                }

                // Tests only the Add bit. For example AddEdit is 3 and 3 AND 1 is 1, so it passes;
                // the Edit-only entry is 2 and 2 AND 1 is 0, so it fails; None is 0 and fails.
                return (SupportedDescriptor[type] & SupportedAction.Add) == SupportedAction.Add;
            }

            return false;
        }
        
        /// <summary>
        /// Returns true only for a name present in the table with a true value. Matching uses the
        /// dictionary's default string comparer, so it is case-sensitive: "FileZilla" passes but
        /// "filezilla" does not, and a null subType makes the lookup throw ArgumentNullException.
        /// </summary>
        public static bool IsSubTypeSupported(string subType)
        {
            return SupportedSubTypes.ContainsKey(subType) && SupportedSubTypes[subType];
        }

        /// <summary>
        /// Returns true when the type allows any action at all, add or edit. For add-on types it
        /// gives the same answer as IsAddSupport, since both read only the add-on table.
        /// </summary>
        public static bool IsSupported(IConnectionTypeDescriptor descriptor)
        {
            if (descriptor == null)
            {
                return false;
            }
            
            var type = descriptor.TypeValue;

            if (SupportedDescriptor.ContainsKey(type))
            {
                if (type.ToString() == "AddOn")
                {
                    return Guid.TryParse(descriptor.SubType, out var guidSubType) && SupportedAddOn.ContainsKey(guidSubType) && SupportedAddOn[guidSubType];
                }

                // Any nonzero flag value counts. For example the Edit-only entry is 2, which is
                // greater than 0 and so supported even though IsAddSupport rejects it; None is 0
                // and rejected.
                return SupportedDescriptor[type] > 0;
            }

            return false;
        }

        /// <summary>
        /// Builds the add-on table that decides support for types whose string form is "AddOn".
        /// </summary>
        private static void BuildSupportedAddOnDictionary()
        {
            supportedAddOn = new Dictionary<Guid, bool>();
            
            // The single registered add-on GUID; any other GUID is absent and so unsupported.
            supportedAddOn.Add(new Guid("B87D1714-486A-43B5-BB5A-D5A432E5DEB5"), true);
        }

        /// <summary>
        /// Each key must be unique, because Dictionary.Add throws ArgumentException on a repeated
        /// key, and that exception would surface on the first read of SupportedDescriptor.
        /// </summary>
        private static void BuildSupportedDescriptorDictonary()
        {
            supportedDescriptor = new Dictionary<object, SupportedAction>();
            supportedDescriptor.Add(ConnectionType.Android, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.CustomRDP, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.FileTransferProtocol, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.FileZilla, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.HyperV, SupportedAction.AddEdit);
            // Edit only: IsSupported returns true but IsAddSupport returns false for this type.
            supportedDescriptor.Add(ConnectionType.iOS, SupportedAction.Edit); 
            // Registered with None, so both checks return false, the same result as leaving it out
            // of the table.
            supportedDescriptor.Add(ConnectionType.InternetExplorer, SupportedAction.None);
            supportedDescriptor.Add(ConnectionType.Kaseya, SupportedAction.None);
            supportedDescriptor.Add(ConnectionType.MicrosoftEdge, SupportedAction.AddEdit);

            supportedDescriptor.Add(ConnectionType.MicrosoftTerminalServices, SupportedAction.AddEdit);

            supportedDescriptor.Add(ConnectionType.MySql, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.NetHttp, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.NetHttpCredentials, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.NetHttpPost, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.NetHttpPostCredentials, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.NetHttpPostAz, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.NetHttpGetAz, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.RemoteDesktop, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.RemoteDesktopGateway, SupportedAction.None);
            supportedDescriptor.Add(ConnectionType.SecureFileTransferProtocol, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.SqlServer, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.TeamViewer, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.ThinClientVNC, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.Vmware, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.WakeOnLan, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.WebBrowser, SupportedAction.None); 
            supportedDescriptor.Add(ConnectionType.ExtendedWebBrowser, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.UltraVNC, SupportedAction.AddEdit);
            supportedDescriptor.Add(ConnectionType.UltraVNCView, SupportedAction.AddEdit);

            // Contact types get entries of their own, separate from the connection types above;
            // for enum keys, a member with the same name or number in another group does not match
            // these.
            supportedDescriptor.Add(ContactConnectionType.Exchange, SupportedAction.AddEdit);
            supportedDescriptor.Add(ContactConnectionType.Google, SupportedAction.AddEdit);
            supportedDescriptor.Add(ContactConnectionType.LDAP, SupportedAction.AddEdit);
            supportedDescriptor.Add(ContactConnectionType.O365, SupportedAction.AddEdit);
            supportedDescriptor.Add(ContactConnectionType.Okta, SupportedAction.AddEdit);
            supportedDescriptor.Add(ContactConnectionType.WebService, SupportedAction.AddEdit);
            supportedDescriptor.Add(ContactConnectionType.ActiveDirectory, SupportedAction.AddEdit);
            supportedDescriptor.Add(ContactConnectionType.AzureDevops, SupportedAction.AddEdit);
            supportedDescriptor.Add(ContactConnectionType.AzureVault, SupportedAction.AddEdit);

            supportedDescriptor.Add(CredentialResolverConnectionType.AzureVault, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Daldevel, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.GenericDB, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.KeePass, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.LastPass, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Wallix, SupportedAction.AddEdit);
            // If this member's string form is "AddOn", the AddOn branch of both checks handles it,
            // so its AddEdit value is not what decides the result.
            supportedDescriptor.Add(CredentialResolverConnectionType.AddOn, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.AmazonSecretManager, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.AWSSecretManagers, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Bitwarden, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Daldevel_Cloud, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Daldevel_Hub_BusinessTypeDescriptor, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.File, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Folder, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.LastPass_EnterpriseTypeDescriptor, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Thycotic_Secret_Server, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.QuickConnect, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.EntrustCard, SupportedAction.None);
            supportedDescriptor.Add(CredentialResolverConnectionType.Daldevel_Password_Server, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Configuration_Manager, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Azure_DevOpsTypeDescriptor, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.HashiCorp_Vault, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Beyond_TrustTypeDescriptor, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.AzureActiveDirectory, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.HSMVirtualResolver, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Scripting, SupportedAction.AddEdit);
            // The development-computer check runs once, when the table is first built, so the
            // chosen value then holds for the rest of the process; elsewhere the entry is None and
            // both checks return false.
            supportedDescriptor.Add(CredentialResolverConnectionType.Passbolt, (Kernel.SystemService.IsDevelopmentComputer ? SupportedAction.AddEdit : SupportedAction.None));
            supportedDescriptor.Add(CredentialResolverConnectionType.CyberArk, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Keeper, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.OnePassword, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.Dashlane, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.ManageEngine, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.PasswordState, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.RoboForm, SupportedAction.AddEdit);
            supportedDescriptor.Add(CredentialResolverConnectionType.StickyPassword, SupportedAction.AddEdit);

            supportedDescriptor.Add(DataEntryConnectionType.Android, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.BMC_Remedy, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.Builder, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.Excel, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.KeePass, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.LastPass, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.MySQL, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.OSX, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.Outlook, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.SalesForce, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.ServiceNow, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.SQLServer, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.WebService, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.Wiki, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.Windows, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.SpiraTest, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.AmazonAWSSecretManager, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.AzureKeyVault, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.HashiCorpVault, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.Bitwarden, SupportedAction.AddEdit);
            supportedDescriptor.Add(DataEntryConnectionType.SSMS, SupportedAction.AddEdit);

            supportedDescriptor.Add(GroupConnectionType.SessionGroup, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.ExtendedGroup, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.MultiRDPGroup, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.VmwareFolder, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.LinkedGroup, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.HyperVFolder, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.VSphereFolder, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.Dynamic, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.Group, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.MacPairingFolder, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.AzureCredentialsFolder, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.VMWareCloudDirectorFolder, SupportedAction.AddEdit);
            supportedDescriptor.Add(GroupConnectionType.ProxmoxFolder, SupportedAction.AddEdit);

            supportedDescriptor.Add(SessionToolConnectionType.FileTransferProtcol, SupportedAction.AddEdit);
            supportedDescriptor.Add(SessionToolConnectionType.SecureFileTransferProtcol, SupportedAction.AddEdit);
            supportedDescriptor.Add(SessionToolConnectionType.Telnet, SupportedAction.AddEdit);
            supportedDescriptor.Add(SessionToolConnectionType.SecureShell, SupportedAction.AddEdit);

            supportedDescriptor.Add(DocumentConnectionType.AdobeReader, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.ASCII, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.Captura, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.CSV, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.JPEG, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.OfficeOnline, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.PDF, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.PNG, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.HTML, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.Placeholder, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.MicrosoftOffice, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.RichText, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.GuacamoleServer, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.GuacdServer, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.Image, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.Bitmap, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.DCT, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.Miro, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.LucidChart, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.Markdown, SupportedAction.AddEdit);
            supportedDescriptor.Add(DocumentConnectionType.Visio, SupportedAction.AddEdit);

            supportedDescriptor.Add(VPNApplication.OpenVPN, SupportedAction.AddEdit);
            supportedDescriptor.Add(VPNApplication.FortiClient, SupportedAction.AddEdit);
            supportedDescriptor.Add(VPNApplication.Cisco, SupportedAction.AddEdit);
            supportedDescriptor.Add(VPNApplication.F5, SupportedAction.AddEdit);
            supportedDescriptor.Add(VPNApplication.Cisco_AnyCode, SupportedAction.AddEdit);
            supportedDescriptor.Add(VPNApplication.PulseSecure, SupportedAction.AddEdit);
            supportedDescriptor.Add(VPNApplication.SonicWall, SupportedAction.AddEdit);
            supportedDescriptor.Add(VPNApplication.WireGuard, SupportedAction.AddEdit);

            // Because of the AddOn branch in both checks, this AddEdit value is never read by
            // them; registering the key is what lets an add-on descriptor reach the GUID test at
            // all.
            supportedDescriptor.Add(ConnectionType.AddOn, SupportedAction.AddEdit);
            
            supportedDescriptor.Add(ConnectionType.CredentialEntry, SupportedAction.AddEdit);

        }

        /// <summary>
        /// Builds the sub-type table in one step with a collection initializer, so the field is
        /// assigned only after all entries are in place.
        /// </summary>
        private static void BuildSupportedSubTypes()
        {
            // Every entry is true; setting one to false would make IsSubTypeSupported reject that
            // name while keeping it listed.
            supportedSubTypes = new Dictionary<string, bool>
            {
                { "FileZilla", true},
                { "NativeTelnet", true},
                { "NativeSSHShell", true},
                { "NativeSSH", true}
            };
        }
    }

}
