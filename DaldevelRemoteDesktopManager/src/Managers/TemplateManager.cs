/*
 * Manages connection templates and the user's personal credential files. Shared templates from the
 * global engine and local templates from the options are merged, filtered by role permissions, and
 * turned into new entries by copying them and re-identifying them through SetTemplateSourceID.
 * Per-type default templates and the personal credential, private key and privileged account
 * entries are stored as .rdt files. The loaders decrypt these files with the current master key,
 * fall back to ImportExportHelper.Unprotect, and return a disabled placeholder when a file is
 * missing or unreadable. ApplySpecificSettingsToTemplate merges an entry's host, credentials and
 * metadata into a template copy, and RekeyMyPersonnalFiles re-encrypts the personal files for a
 * new master key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Helpers;
using Daldevel.Cryptography;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class TemplateManager
    {
        public static Guid[] SelectHostEntryTemplates(Guid[] selectedTemplates)
        {
            return null;
        }

        public static Connection SelectTemplateSessionTool()
        {
            return null;
        }

        /// <summary>
        /// Returns the IDs picked in the template selection dialog. Any result other than OK
        /// returns null, so callers must treat null as a cancel.
        /// </summary>
        public static Guid[] SelectTemplatesID()
        {
            var result = Kernel.UIService.ShowSelectTemplate(null, false, true, false);

            if (result.Result == DialogResult.OK)
            {
                return result.TemplateIds;
            }

            return null;
        }

        /// <summary>
        /// Lists every template held by Kernel.TemplateService in the selection dialog and resolves
        /// the chosen TemplateId through the same service; any result other than OK yields null.
        /// SelectAddEntryTemplate reaches this overload because it passes four arguments.
        /// </summary>
        private static Connection SelectTemplate(bool keepId, Connection[] templates, bool allowLocalTemplates, bool isOpenWithParameters = false)
        {
            var result = Kernel.UIService.ShowSelectTemplate(Kernel.TemplateService.Templates.ToArray(), true, false, true);

            if (result.Result == DialogResult.OK)
            {
                return Kernel.TemplateService.FindTemplate(result.TemplateId);
            }

            return null;

        }

        /// <summary>
        /// Gets the add entry mode. Can't be off
        /// </summary>
        /// <value>The add entry mode.</value>
        public static AddEntryMode AddEntryMode
        {
            get
            {
                // The data source setting is read on every access, and an Off value is reported as
                // Wizard, so callers never see Off.
                AddEntryMode mode = EngineCurrencyManager.DataSourceEngine.DataSourceSettings.AddEntryMode;
                if (mode == AddEntryMode.Off)
                    mode = AddEntryMode.Wizard;

                return mode;
            }
        }

        /// <summary>
        /// Read by CreateFromTemplate. When set, a template group is flattened into one parent
        /// entry with its sub-connections, or rejected with NotImplementedException. When clear,
        /// the group is copied as a whole.
        /// </summary>
        public static bool FailOnTemplateGroup { get; set; }

        public static bool IsLocalTemplateSupported
        {
            get
            {
                // The checks run in order. No data source gives false, and any non-enterprise data
                // source allows local templates. The personal hub and the two SQLite types allow
                // them even in enterprise mode. Otherwise the data source setting
                // AllowLocalTemplates decides, and a missing engine or missing settings count as
                // false.
                BaseConnectionDataSource dataSource = ConnectionManager.DataSource;

                if (dataSource == null)
                    return false;

                if (!DataSourceManager.IsEnterpriseDataSource)
                    return true;

                if (dataSource.DataSourceType == DataSourceType.HubPersonal || dataSource.DataSourceType == DataSourceType.SQLiteLocal || dataSource.DataSourceType == DataSourceType.SQLiteUsb)
                    return true;

                return dataSource.Engine?.DataSourceSettings?.AllowLocalTemplates ?? false;
            }
        }

        public static bool IsPermissionSupported
        {
            get
            {
                // Without a current data source templates can't carry permissions, so false is
                // returned; otherwise the data source's own SupportTemplatePermissions flag
                // decides.
                BaseConnectionDataSource dataSource = ConnectionManager.DataSource;

                if (dataSource == null)
                    return false;

                return dataSource.SupportTemplatePermissions;
            }
        }

        public static bool IsSharedTemplateSupported
        {
            get
            {
                if (ConnectionManager.DataSource == null)
                    return false;

                BaseConnectionDataSource dataSource = ConnectionManager.DataSource;
                // SQLite data sources and a hub flagged IsHubPersonal report shared template
                // support before any setting is checked.
                if (dataSource is SQLiteConnectionDataSource || dataSource is HubConnectionDataSource && ((HubConnectionDataSource)dataSource).IsHubPersonal)
                   return true;

                // A non-enterprise data source whose global engine holds no templates gets false
                // here.
                if (!DataSourceManager.IsEnterpriseDataSource && !EngineCurrencyManager.GlobalEngine.HasTemplates)
                    return false;

                // Both conditions must hold: the data source must support shared templates and its
                // settings must allow them. Either one being false gives false.
                return ConnectionManager.DataSource.IsSharedTemplateSupported && EngineCurrencyManager.DataSourceEngine.DataSourceSettings.AllowSharedTemplates;
            }
        }

        /// <summary>
        /// Local templates come from the options' TemplateArray and shared ones from the global
        /// engine. Templates, FindLocalTemplate and FindSharedTemplate all read through these two
        /// properties.
        /// </summary>
        public static Connection[] LocalTemplates => OptionManager.Options.TemplateArray;

        public static Connection[] SharedTemplates => EngineCurrencyManager.GlobalEngine.Templates;

        /// <summary>
        /// Built from the merged Templates list, so the folders of shared and local templates each
        /// appear once. Their order follows the template name sort.
        /// </summary>
        public static string[] TemplateFolders => Templates.Select(x => x.Template.Folder).Distinct().ToArray();

        public static SortableBindingList<Connection> Templates
        {
            get
            {
                // A new list is built on every read, with shared templates first and local ones
                // after. Adding to or removing from the returned list does not change either
                // source array.
                SortableBindingList<Connection> list = new SortableBindingList<Connection>();
                list.AddRange(SharedTemplates);
                list.AddRange(LocalTemplates);
                // Orders by TemplateName using an ordinal, case-sensitive comparison, and a null
                // name on the left counts as empty. For example "Web" sorts before "rdp" because
                // uppercase letters have lower character codes.
                list.Sort((aConnection1, aConnection2) => string.Compare(StringUtils.NullToEmpty(aConnection1.TemplateName), aConnection2.TemplateName, StringComparison.Ordinal));
                return list;
            }
        }

        /// <summary>
        /// Applies the specific settings to template.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="source">The source.</param>
        /// <param name="applyHost">if set to <c>true</c> [apply host].</param>
        /// <param name="applyUsername">if set to <c>true</c> [apply username].</param>
        /// <param name="applyDomain">if set to <c>true</c> [apply domain].</param>
        /// <param name="applyPassword">if set to <c>true</c> [apply password].</param>
        /// <param name="applyDescription">if set to <c>true</c> [apply description].</param>
        /// <param name="applyGroup">if set to <c>true</c> [apply group].</param>
        /// <param name="applyVPN">if set to <c>true</c> [apply v p n].</param>
        /// <param name="applyInformation">if set to <c>true</c> [apply information].</param>
        /// <param name="applyCustomImage">if set to <c>true</c> [apply custom image].</param>
        /// <param name="keepAlternateHost">if set to <c>true</c> [keep alternate host].</param>
        /// <param name="keepTags">if set to <c>true</c> [keep tags].</param>
        public static void ApplySpecificSettingsToTemplate(Connection destination, Connection source, bool applyHost = true, bool applyUsername = true, bool applyDomain = true, bool applyPassword = true, bool applyDescription = true, bool applyGroup = true, bool applyVPN = false, bool applyInformation = true, bool applyCustomImage = false, bool keepAlternateHost = true, bool keepTags = true)
        {
            // Merges an existing entry (source) into a template copy (destination) so the result
            // looks like the entry rebuilt from the template. Identity, parent and repository
            // always come from source, the port depends on the template's PortSource, and the
            // flags choose which other groups of settings are copied. Nothing happens if either
            // argument is null.
            if (destination == null || source == null)
                return;

            // Name, both parent links and RepositoryID are taken from source regardless of the
            // flags, so the result sits where the original entry sat.
            destination.Name = source.Name;
            destination.ParentLegacy = source.ParentLegacy;
            destination.ParentID = source.ParentID;
            destination.RepositoryID = source.RepositoryID;

            Connection portConnection = null;

            // PortSource decides whose port survives. Entry reads it from source and Template
            // reads it from destination. Any other value leaves portConnection null, so port stays
            // -1.
            switch (destination.Template.PortSource)
            {
                case TemplatePortSource.Entry:
                    portConnection = source;
                    break;
                case TemplatePortSource.Template:
                    portConnection = destination;
                    break;
            }

            int port = -1;

            if (portConnection != null)
            {
                // int.TryParse sets port to 0 when the custom port is still not a number after
                // variable replacement. An unparsable value therefore behaves like no port in the
                // port > 0 check below.
                if (!string.IsNullOrEmpty(portConnection.CustomPort))
                {
                    int.TryParse(VariableManager.ReplaceVariables(portConnection.CustomPort, portConnection), out port);
                }
                else
                {
                    // Without a custom port, HostPort is the default, but a port written in
                    // HostFull after the last colon wins. For example HostFull "srv01:3390" yields
                    // 3390, while text after the colon that isn't a number yields 0.
                    port = portConnection.HostPort;
                    if (portConnection.HostFull.Contains(":"))
                        int.TryParse(portConnection.HostFull.Substring(portConnection.HostFull.LastIndexOf(':') + 1), out port);
                }
            }



            if (applyHost)
            {

                // Host-related fields, including the host source mode and the linked host
                // connection, are copied only when applyHost is set.
                destination.HostSourceMode = source.HostSourceMode;
                destination.HostConnectionID = source.HostConnectionID;

                // External connections keep their address in HostFull rather than Host. The value
                // to apply and the template pattern are therefore each read from the matching
                // field of their own side.
                string hostToApply = source.ConnectionType == ConnectionType.External ? source.HostFull : source.Host;
                string hostTemplate = destination.ConnectionType == ConnectionType.External ? destination.HostFull : destination.Host;

                // When the template's host contains a variable, the entry's host is substituted
                // into that pattern instead of replacing it. Each replacement starts again from
                // hostTemplate, so when several of these variables appear, the last matching one
                // decides hostToApply.
                if (hostTemplate != null)
                {
                    if (hostTemplate.Contains(VariableManager.HostVariable))
                        hostToApply = hostTemplate.Replace(VariableManager.HostVariable, hostToApply);

                    if (hostTemplate.Contains(VariableManager.HostWithoutDomainVariable))
                    {
                        string hostWithoutDomain = VariableManager.GetHostWithoutDomain(hostToApply);
                        hostToApply = hostTemplate.Replace(VariableManager.HostWithoutDomainVariable, hostWithoutDomain);
                    }

                    if (hostTemplate.Contains(VariableManager.RemoteManagementServerHostVariable))
                    {

                        // The remote management server variable becomes the host part of the
                        // source's ServerRemoteManagementUrl. When that value is not a valid
                        // absolute URI, the variable is replaced with an empty string.
                        string remoteManagementServerHost = Uri.TryCreate(source.MetaInformation.ServerRemoteManagementUrl, UriKind.Absolute, out Uri uri)
                            ? uri.Host
                            : string.Empty;
                        hostToApply = hostTemplate.Replace(VariableManager.RemoteManagementServerHostVariable, remoteManagementServerHost);
                    }

                }

                // There are three outcomes. External connections take the whole value as HostFull,
                // and a template with PortSource Empty sets only Host. Every other case rebuilds
                // HostFull with the port worked out above.
                if (destination.ConnectionType == ConnectionType.External)
                {
                    destination.HostFull = hostToApply;
                }
                else if (destination.Template.PortSource == TemplatePortSource.Empty)
                {
                    destination.Host = hostToApply;
                }
                else
                {
                    // With a positive port, the port after the last colon of HostFull is replaced
                    // or appended; for example HostFull "old:3389" with port 3390 gives
                    // "old:3390". Without a usable port, HostFull falls back to Host.
                    if (port > 0)
                    {
                        destination.HostPort = port;
                        if (destination.HostFull.Contains(":"))
                        {
                            destination.HostFull = destination.HostFull.Substring(0, destination.HostFull.LastIndexOf(":", StringComparison.Ordinal)) + ":" + port;
                        }
                        else
                        {
                            destination.HostFull = destination.HostFull + ":" + port;
                        }
                    }
                    else
                    {
                        destination.HostFull = destination.Host;
                    }

                    // Only the port suffix of the HostFull built above is kept, and the host part
                    // becomes hostToApply. Continuing the example, hostToApply "srv01" with
                    // HostFull "old:3390" gives "srv01:3390". With no colon, or an empty
                    // hostToApply, only hostToApply remains.
                    destination.HostFull = hostToApply + ((destination.HostFull.Contains(":") && !string.IsNullOrEmpty(hostToApply)) ? destination.HostFull.Substring(destination.HostFull.LastIndexOf(':')) : string.Empty);
                }
            }
            else
            {
                // When the host is not applied, non-external destinations still get the computed
                // port. That port is -1 when PortSource named neither side and 0 when a port
                // string failed to parse.
                if (destination.ConnectionType != ConnectionType.External)
                    destination.HostPort = port;
            }

            // When the template is set to use its own credentials, none of the credential fields
            // or private keys below are touched, whatever the apply flags say.
            if (!destination.Template.UseCredentialsFromTemplate)
            {
                // The credential links (referenced credential entry, saved path, dynamic value,
                // personal ID and private vault search) travel together whenever any one of
                // username, domain or password is applied.
                if (applyUsername || applyDomain || applyPassword)
                {
                    destination.CredentialConnectionID = source.CredentialConnectionID;
                    destination.CredentialConnectionSavedPath = source.CredentialConnectionSavedPath;
                    destination.CredentialDynamicValue = source.CredentialDynamicValue;
                    destination.PersonalConnectionID = source.PersonalConnectionID;
                    destination.CredentialPrivateVaultSearchString = source.CredentialPrivateVaultSearchString;
                }

                if (applyUsername)
                    destination.HostUserName = source.HostUserName;

                if (applyDomain)
                    destination.HostDomain = source.HostDomain;

                if (applyPassword)
                    destination.HostPassword = source.HostPassword;

                // Applying the password also carries the private key. The key is read from the
                // source's protocol-specific settings and written into the destination's, so it
                // can cross types, for example from an SFTP entry into a PuTTY template.
                if (applyPassword)
                {
                    DataPrivateKey sourceDataPrivateKey = null;
                    destination.PrivateKeyConnectionID = source.PrivateKeyConnectionID;
                    destination.PrivateKeySearchString = source.PrivateKeySearchString;
                    switch (source.ConnectionType)
                    {
                        case ConnectionType.Terminal:
                        case ConnectionType.TN5250:
                        case ConnectionType.TN3270:
                            sourceDataPrivateKey = source.Terminal.ToPrivateKey();
                            break;
                        case ConnectionType.FTP:
                        case ConnectionType.SFTP:
                            sourceDataPrivateKey = source.Ftp.ToPrivateKey();
                            break;
                        case ConnectionType.PuTTY:
                            sourceDataPrivateKey = source.Putty.ToPrivateKey();
                            break;
                        case ConnectionType.SCP:
                            sourceDataPrivateKey = source.Scp.ToPrivateKey();
                            break;
                        case ConnectionType.WebDav:
                            sourceDataPrivateKey = source.WebDav.ToPrivateKey();
                            break;
                        case ConnectionType.PrivateKey:
                            sourceDataPrivateKey = source.Credentials.ToPrivateKey();
                            break;
                    }

                    // Only the five destination families listed receive the key. For any other
                    // destination type the key read from source is not stored, though the
                    // PrivateKeyConnectionID and search string set above still apply.
                    if (sourceDataPrivateKey != null)
                    {
                        switch (destination.ConnectionType)
                        {
                            case ConnectionType.Terminal:
                            case ConnectionType.TN5250:
                            case ConnectionType.TN3270:
                                destination.Terminal.SetPrivateKey(sourceDataPrivateKey);
                                break;
                            case ConnectionType.FTP:
                            case ConnectionType.SFTP:
                                destination.Ftp.SetPrivateKey(sourceDataPrivateKey);
                                break;
                            case ConnectionType.PuTTY:
                                destination.Putty.SetPrivateKey(sourceDataPrivateKey);
                                break;
                            case ConnectionType.SCP:
                                destination.Scp.SetPrivateKey(sourceDataPrivateKey);
                                break;
                            case ConnectionType.WebDav:
                                destination.WebDav.SetPrivateKey(sourceDataPrivateKey);
                                break;
                        }
                    }
                }
            }

            if (applyDescription)
            {
                destination.Description = source.Description;
                destination.DescriptionRtf = source.DescriptionRtf;
                destination.DescriptionUrl = source.DescriptionUrl;
            }

            if (applyGroup)
            {
                destination.Group = source.Group;
                destination.GroupMain = source.GroupMain;
            }

            // VPN settings are copied as a clone. Like applyCustomImage, this flag is off by
            // default.
            if (applyVPN)
                destination.VPN = source.VPN.Clone();

            // When set, the alternate host mode and list come from source; otherwise the
            // template's own values remain.
            if (keepAlternateHost)
            {
                destination.AlternateHostMode = source.AlternateHostMode;
                destination.AlternateHosts = source.AlternateHosts;
            }

            // Both keyword sets are captured before MetaInformation may be replaced by a clone,
            // because the clone would overwrite the template's keywords. The keepTags step below
            // then restores one of the two.
            var keywordsBackup = destination.MetaInformation.Keywords;
            var sourceKeywords = source.MetaInformation.Keywords;

            if (applyInformation)
            {
                destination.MetaInformation = source.MetaInformation.Clone();
            }
            else
            {
                // Without applyInformation the template's metadata stays, but the source's cloned
                // password history and SafePasswordHistory are still carried over. A null history
                // list leaves the destination's history as it was.
                List<PasswordHistory> sourcePasswordHistory = source.MetaInformation.ClonePasswordHistoryList();
                if (sourcePasswordHistory != null)
                    destination.MetaInformation.PasswordHistory = sourcePasswordHistory.ToArray();

                destination.MetaInformation.SafePasswordHistory = source.MetaInformation.SafePasswordHistory;
            }

            // keepTags true gives the result the source entry's keywords. False puts back the
            // template's keywords captured above, even when applyInformation replaced the rest of
            // the metadata.
            if (keepTags)
            {
                destination.MetaInformation.Keywords = sourceKeywords;
            }
            else
            {
                destination.MetaInformation.Keywords = keywordsBackup;
            }

            if (applyCustomImage)
            {
                destination.Image = source.Image;
                destination.ImageName = source.ImageName;
                destination.ImageMD5 = source.ImageMD5;
                destination.CustomImageID = source.CustomImageID;
            }

            // The documentation payload and the ID always come from source, so the result takes
            // over the original entry's identity. Both template flags are cleared because the
            // result is an entry, not a template.
            destination.Document.Data = source.Document.Data;
            destination.ID = source.ID;
            destination.SharedTemplate = false;
            destination.LocalTemplate = false;
        }

        /// <summary>
        /// A child can be added only when sub-connections are supported and the user may edit the
        /// connection. The connection must also be non-null, not a group, not a playlist type and
        /// not already a sub-connection, so a sub-connection never passes this check.
        /// </summary>
        public static bool CanAddChild(Connection connection)
        {
            if (!SubConnectionManager.IsSupported)
                return false;

            if (!SecurityManager.CanEdit(connection).Result)
                return false;

            return connection != null && connection.ConnectionType != ConnectionType.Group && !connection.IsSubConnection && !ConnectionDefinitionManager.IsPlaylistType(connection, true);
        }

        /// <summary>
        /// Wraps a plain template in a new TemplateGroup template that holds a single member. Null,
        /// non-template or already grouped input returns null. The caller receives a new parent
        /// object, and inside the group the template passed in is represented by a clone.
        /// </summary>
        public static Connection ConvertToTemplateGroup(Connection destinationTemplateGroup)
        {
            if (destinationTemplateGroup == null)
                return null;

            if (!destinationTemplateGroup.IsTemplate)
                return null;

            if (destinationTemplateGroup.IsTemplateGroup)
                return null;

            // The parent starts as a clone of the template and then gets the TemplateGroup type.
            // Its storage fields (repository, local and shared flags), creation audit data and
            // TemplateName are copied explicitly from the original.
            Connection parentTemplate = destinationTemplateGroup.Clone(true, false);

            parentTemplate.ConnectionType = ConnectionType.TemplateGroup;
            parentTemplate.RepositoryID = destinationTemplateGroup.RepositoryID;
            parentTemplate.LocalTemplate = destinationTemplateGroup.LocalTemplate;
            parentTemplate.SharedTemplate = destinationTemplateGroup.SharedTemplate;

            parentTemplate.CreatedBy = destinationTemplateGroup.CreatedBy;
            parentTemplate.CreationDateTime = destinationTemplateGroup.CreationDateTime;
            parentTemplate.TemplateName = destinationTemplateGroup.TemplateName;
            // The update audit fields are stamped with the current user, formatted by the data
            // source's ConnectionLogUserType, and with the current UTC time.
            parentTemplate.UpdatedBy = UserManager.FormatConnectionLogUser(EngineCurrencyManager.DataSourceEngine.DataSourceSettings.ConnectionLogUserType);
            parentTemplate.UpdateDateTime = DateTime.UtcNow;

            // The member is a second clone carrying the parent's local and shared flags. When it
            // is a group type, its Group path is set to its own Name.
            destinationTemplateGroup = destinationTemplateGroup.Clone(false, false);
            destinationTemplateGroup.LocalTemplate = parentTemplate.LocalTemplate;
            destinationTemplateGroup.SharedTemplate = parentTemplate.SharedTemplate;

            if (ConnectionDefinitionManager.IsGroupType(destinationTemplateGroup))
                destinationTemplateGroup.Group = destinationTemplateGroup.Name;

            parentTemplate.TemplateGroup = new[] { destinationTemplateGroup };
            return parentTemplate;
        }

        /// <summary>
        /// Loads or builds the default template for a type ID through DoCreateDefaultTypeTemplate.
        /// With reset set, a found template loses its TemplateName and gets a new ID, so it becomes
        /// a fresh entry rather than the stored template.
        /// </summary>
        public static Connection CreateDefaultTypeTemplate(string defaultTemplateTypeId, string templateSubModeID, bool allowNull, string currentGroup, bool reset = false)
        {
            Connection template = DoCreateDefaultTypeTemplate(defaultTemplateTypeId, templateSubModeID, allowNull, currentGroup);

            if (reset && template != null)
            {
                template.TemplateName = string.Empty;
                Connection.ResetID(template);
            }

            return template;
        }

        /// <summary>
        /// Each typed overload converts the enum and subtype to a type ID through the matching type
        /// manager, passes no sub template ID and always resets. Its result therefore never carries
        /// the stored template's name or ID.
        /// </summary>
        public static Connection CreateDefaultTypeTemplate(ConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return CreateDefaultTypeTemplate(ConnectionTypeManager.GetTypeID(connectionType, connectionSubType), null, allowNull, currentGroup, true);
        }

        public static Connection CreateDefaultTypeTemplate(GroupConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return CreateDefaultTypeTemplate(GroupConnectionTypeManager.GetTypeID(connectionType, connectionSubType), null, allowNull, currentGroup, true);
        }

        public static Connection CreateDefaultTypeTemplate(DataEntryConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return CreateDefaultTypeTemplate(DataEntryConnectionTypeManager.GetTypeID(connectionType, connectionSubType), null, allowNull, currentGroup, true);
        }

        public static Connection CreateDefaultTypeTemplate(CredentialResolverConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return CreateDefaultTypeTemplate(CredentialTypeManager.GetTypeID(connectionType, connectionSubType), null, allowNull, currentGroup, true);
        }

        public static Connection CreateDefaultTypeTemplate(ContactConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return CreateDefaultTypeTemplate(ContactTypeManager.GetTypeID(connectionType, connectionSubType), null, allowNull, currentGroup, true);
        }

        public static Connection CreateDefaultTypeTemplate(DocumentConnectionType connectionType, string connectionSubType, bool allowNull, string currentGroup)
        {
            return CreateDefaultTypeTemplate(DocumentTypeManager.GetTypeID(connectionType, connectionSubType), null, allowNull, currentGroup, true);
        }

        /// <summary>
        /// Creates a new entry from the template with the given ID, searching local templates first
        /// and then shared ones. A missing template returns null when allowEmpty is true and a new
        /// instance of defaultType when it is false.
        /// </summary>
        public static Connection CreateFromTemplate(string id, bool allowEmpty = true, ConnectionType defaultType = ConnectionType.RDPConfigured)
        {
            Connection template = FindTemplate(id);

            if (template == null)
            {
                if (!allowEmpty)
                    return ConnectionManager.CreateConnectionInstance(defaultType, true, true);
                else
                    return null;
            }

            // With FailOnTemplateGroup set, a template group is flattened: its members are copied,
            // and the group is accepted only when exactly one member is neither a sub-connection
            // nor a group and every other member is a sub-connection.
            if (FailOnTemplateGroup && template.IsTemplateGroup)
            {
                var tmpTemplates = template.TemplateGroup.Select(c => c.Copy()).ToArray();
                var tmpParent = tmpTemplates.Where(c => !c.IsSubConnection && c.ConnectionType != ConnectionType.Group).ToArray();
                var tmpChildren = tmpTemplates.Where(c => c.IsSubConnection).ToArray();

                // Except removes the parent and child sets, so anything left over is a member of
                // another kind. For example, members A (plain), B and C (sub-connections) give
                // parent A with children B and C. Members A and G (a group) leave G behind, so the
                // call throws.
                if (!tmpTemplates.Except(tmpParent).Except(tmpChildren).Any() && tmpParent.Length == 1)
                {
                    var parent = tmpParent.First();

                    // Each child's ParentID is cleared before AddChild attaches it to the chosen
                    // parent.
                    tmpChildren.ForEach(s =>
                    {
                        s.ParentID = null;
                        parent.AddChild(s);
                    });

                    // Initialization runs after the children are attached, so SetTemplateSourceID
                    // records the source IDs and resets the IDs of the parent and each child.
                    InitializeTemplateInstance(parent);
                    return tmpParent.First();
                }
                else
                {
                    throw new NotImplementedException("Template Groups have been temporarily disabled.");
                }
            }
            else
            {
                // Ordinary templates, and template groups when FailOnTemplateGroup is off, are
                // copied and initialized. The copy is returned, not the template.
                Connection connection = template.Copy();
                InitializeTemplateInstance(connection);
                return connection;
            }
        }

        /// <summary>
        /// Loads the user's personal default credential entry from its .rdt file. Any of these
        /// cases gives null when allowNull is set, and otherwise a new Credential entry named with
        /// the default-credential resource and with RoleOverride Disabled: the policy disables it,
        /// the file is absent, both decryption attempts fail, or the content is empty or excluded
        /// in a non-enterprise data source.
        /// </summary>
        public static Connection CreateMyPersonalCredentials(bool allowNull = false)
        {
            if (PolicyManager.Policy.DisableMyPersonalCredentials)
            {
                if (allowNull)
                    return null;

                Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                result.Security.RoleOverride = SecurityRoleOverride.Disabled;
                result.Name = BusinessResources.CredentialSourceMode_MyDefault;
                return result;
            }

            string personalCredentials = GetMyPersonalCredentialsFileName();

            // With allowNull set, a missing file opens the editor first. EditMyPersonalCredentials
            // calls back here with allowNull false, which never reaches this branch, so the call
            // does not recurse. If the user cancels, the file is still missing and null is
            // returned below.
            if (!File.Exists(personalCredentials) && allowNull)
                EditMyPersonalCredentials();

            if (!File.Exists(personalCredentials))
            {
                if (allowNull)
                    return null;

                Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                result.Security.RoleOverride = SecurityRoleOverride.Disabled;
                result.Name = BusinessResources.CredentialSourceMode_MyDefault;
                return result;
            }

            // The file is first treated as encrypted with the current master key. A non-empty
            // result replaces the text, while an empty result leaves the file text to be parsed as
            // it is.
            string defaultCredentialData = File.ReadAllText(personalCredentials);

            try
            {
                var decrypt = Managed.DecryptWithKeyAsUtf8String(defaultCredentialData, UnsafeAdvancedEncryptionManager.Masterkey);

                if (!string.IsNullOrEmpty(decrypt))
                    defaultCredentialData = decrypt;
            }
            catch (DaldevelCryptoException)
            {
                // On a crypto failure the text is tried as protected export data, keyed with the
                // master key encoded as Base64. Only when that also throws is the file treated as
                // unreadable.
                try
                {
                    var result = ImportExportHelper.Unprotect(defaultCredentialData, Daldevel.Cryptography.Utils.EncodeToBase64String(UnsafeAdvancedEncryptionManager.Masterkey));
                    if (!string.IsNullOrEmpty(result?.Data))
                        defaultCredentialData = result.Data.ToString();
                }
                catch (DaldevelCryptoException crypto)
                {
                    LogManager.LogSilentErrorWithoutErrorHandling(crypto);

                    if (allowNull)
                        return null;

                    Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                    result.Security.RoleOverride = SecurityRoleOverride.Disabled;
                    result.Name = BusinessResources.CredentialSourceMode_MyDefault;
                    return result;
                }
            }

            // Parse errors are logged and leave connections null, which sends the call into the
            // fallback below instead of throwing.
            Connection[] connections = null;
            try
            {
                connections = SerializationManager.LoadObjectFromString(defaultCredentialData, typeof(Connection[])) as Connection[];
            }
            catch (Exception e)
            {
                LogManager.LogSilentErrorWithoutErrorHandling(e);
            }

            // Only the first entry of the array is used. Non-enterprise data sources reject it
            // when its type descriptor is marked IsExcludedFromFree.
            if (connections == null || connections.Length == 0 || (!DataSourceManager.IsEnterpriseDataSource && ConnectionTypeManager.GetDescriptor(connections[0]).IsExcludedFromFree))
            {
                if (allowNull)
                    return null;

                Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                result.Security.RoleOverride = SecurityRoleOverride.Disabled;
                result.Name = BusinessResources.CredentialSourceMode_MyDefault;
                return result;
            }

            // When migration reports a change, the migrated entry is written back at once, so the
            // file holds the new form before the entry is returned.
            if (MigrationConnectionManager.MigrateMyPersonnalCredentials(connections[0]))
            {
                SaveMyPersonalCredentialTypeTemplate(connections[0]);
            }

            // Whatever name was stored, the returned entry is renamed to the default-credential
            // resource and its RoleOverride is set to Disabled, the same as the placeholders.
            connections[0].Name = BusinessResources.CredentialSourceMode_MyDefault;
            connections[0].Security.RoleOverride = SecurityRoleOverride.Disabled;
            return connections[0];
        }

        /// <summary>
        /// Loads the personal private key entry with its own policy flag, file and resource name,
        /// using the same decryption fallbacks and placeholder rules as
        /// CreateMyPersonalCredentials. A missing file never opens the editor here, and there is no
        /// migration step.
        /// </summary>
        public static Connection CreateMyPersonalPrivateKey(bool allowNull = false)
        {
            if (PolicyManager.Policy.DisableMyPersonalPrivateKey)
            {
                if (allowNull)
                    return null;

                Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                result.Name = BusinessResources.CreateMyDefaultPrivateKey_MyDefaultPrivateKey;
                result.Security.RoleOverride = SecurityRoleOverride.Disabled;

                return result;
            }

            string filename = GetMyPersonalPrivateKeyFileName();

            if (!File.Exists(filename))
            {
                if (allowNull)
                    return null;

                Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                result.Name = BusinessResources.CreateMyDefaultPrivateKey_MyDefaultPrivateKey;
                result.Security.RoleOverride = SecurityRoleOverride.Disabled;

                return result;
            }

            string content = File.ReadAllText(filename);
            try
            {
                var decrypt = Managed.DecryptWithKeyAsUtf8String(content, UnsafeAdvancedEncryptionManager.Masterkey);

                if (!string.IsNullOrEmpty(decrypt))
                    content = decrypt;

            }
            catch (DaldevelCryptoException)
            {
                try
                {
                    var result = ImportExportHelper.Unprotect(content, Daldevel.Cryptography.Utils.EncodeToBase64String(UnsafeAdvancedEncryptionManager.Masterkey));
                    if (!string.IsNullOrEmpty(result?.Data))
                        content = result.Data.ToString();
                }
                catch(DaldevelCryptoException crypto)
                {
                    LogManager.LogSilentErrorWithoutErrorHandling(crypto);

                    if (allowNull)
                        return null;

                    Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                    result.Name = BusinessResources.CreateMyDefaultPrivateKey_MyDefaultPrivateKey;
                    result.Security.RoleOverride = SecurityRoleOverride.Disabled;

                    return result;
                }
            }


            // Unlike in CreateMyPersonalCredentials, this parse is not wrapped in a try block, so
            // a deserialization exception reaches the caller instead of producing the placeholder.
            Connection[] connections = SerializationManager.LoadObjectFromString(content, typeof(Connection[])) as Connection[];
            if (connections == null || connections.Length == 0 || (!DataSourceManager.IsEnterpriseDataSource && ConnectionTypeManager.GetDescriptor(connections[0]).IsExcludedFromFree))
            {
                if (allowNull)
                    return null;

                Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                result.Name = BusinessResources.CreateMyDefaultPrivateKey_MyDefaultPrivateKey;
                result.Security.RoleOverride = SecurityRoleOverride.Disabled;

                return result;
            }


            connections[0].Name = BusinessResources.CreateMyDefaultPrivateKey_MyDefaultPrivateKey;
            connections[0].Security.RoleOverride = SecurityRoleOverride.Disabled;
            return connections[0];
        }
        /// <summary>
        /// Loads the privileged account entry from its own file and follows
        /// CreateMyPersonalCredentials step by step, including opening EditMyPrivilegedAccount when
        /// the file is missing and allowNull is set. It has no migration step and names its results
        /// with the privileged-account resource.
        /// </summary>
        public static Connection CreateMyPrivilegedAccount(bool allowNull = false)
        {
            if (PolicyManager.Policy.DisableMyPrivilegedAccount)
            {
                if (allowNull)
                    return null;

                Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                result.Security.RoleOverride = SecurityRoleOverride.Disabled;
                result.Name = BusinessResources.CredentialSourceMode_PrivilegedAccount;
                return result;
            }

            string privilegedAccount = GetMyPrivilegedAccountFileName();

            if (!File.Exists(privilegedAccount) && allowNull)
                EditMyPrivilegedAccount();

            if (!File.Exists(privilegedAccount))
            {
                if (allowNull)
                    return null;

                Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                result.Security.RoleOverride = SecurityRoleOverride.Disabled;
                result.Name = BusinessResources.CredentialSourceMode_PrivilegedAccount;
                return result;
            }

            string defaultCredentialData = File.ReadAllText(privilegedAccount);
            try
            {
                var decrypt = Managed.DecryptWithKeyAsUtf8String(defaultCredentialData, UnsafeAdvancedEncryptionManager.Masterkey);

                if (!string.IsNullOrEmpty(decrypt))
                    defaultCredentialData = decrypt;

            }
            catch (DaldevelCryptoException)
            {
                try
                {
                    var result = ImportExportHelper.Unprotect(defaultCredentialData, Daldevel.Cryptography.Utils.EncodeToBase64String(UnsafeAdvancedEncryptionManager.Masterkey));
                    if (!string.IsNullOrEmpty(result?.Data))
                        defaultCredentialData = result.Data.ToString();
                }
                catch (DaldevelCryptoException crypto)
                {
                    LogManager.LogSilentErrorWithoutErrorHandling(crypto);

                    if (allowNull)
                        return null;

                    Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                    result.Security.RoleOverride = SecurityRoleOverride.Disabled;
                    result.Name = BusinessResources.CredentialSourceMode_PrivilegedAccount;
                    return result;
                }
            }

            // As in CreateMyPersonalPrivateKey, parse exceptions here are not caught and reach the
            // caller.
            Connection[] connections = SerializationManager.LoadObjectFromString(defaultCredentialData, typeof(Connection[])) as Connection[];
            if (connections == null || connections.Length == 0 || (!DataSourceManager.IsEnterpriseDataSource && ConnectionTypeManager.GetDescriptor(connections[0]).IsExcludedFromFree))
            {
                if (allowNull)
                    return null;

                Connection result = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                result.Security.RoleOverride = SecurityRoleOverride.Disabled;
                result.Name = BusinessResources.CredentialSourceMode_PrivilegedAccount;
                return result;
            }

            connections[0].Name = BusinessResources.CredentialSourceMode_PrivilegedAccount;
            connections[0].Security.RoleOverride = SecurityRoleOverride.Disabled;
            return connections[0];
        }

        /// <summary>
        /// Null is ignored. Deletion goes through the global engine, which also supplies
        /// SharedTemplates.
        /// </summary>
        public static void DeleteSharedTemplate(Connection connection)
        {
            if (connection == null)
                return;

            EngineCurrencyManager.GlobalEngine.DeleteTemplate(connection);
        }

        /// <summary>
        /// Matches by ID among LocalTemplates only. An empty or null id returns null before any
        /// conversion.
        /// </summary>
        public static Connection FindLocalTemplate(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;

            Guid idGuid = id.ToGuid();
            return LocalTemplates.FirstOrDefault(t => t.ID == idGuid);
        }

        public static Connection FindLocalTemplateByName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            return LocalTemplates.FirstOrDefault(t => string.Equals(t.TemplateName, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A string that is not a GUID returns null rather than throwing, and the Guid overload
        /// then does the lookup.
        /// </summary>
        public static Connection FindSharedTemplate(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;

            if (!Guid.TryParse(id, out Guid idGuid))
                return null;

            return FindSharedTemplate(idGuid);
        }

        public static Connection FindSharedTemplate(Guid id)
        {
            // Guid.Empty is rejected up front, so an unset ID always returns null here.
            if (id == Guid.Empty)
                return null;

            return SharedTemplates.FirstOrDefault(t => t.ID == id);
        }

        public static Connection FindSharedTemplateByName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            return SharedTemplates.FirstOrDefault(t => string.Equals(t.TemplateName, name, StringComparison.OrdinalIgnoreCase));
        }

        public static Connection FindTemplate(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;

            // Local templates are searched first, so a local template wins over a shared one with
            // the same ID.
            return FindLocalTemplate(id) ?? FindSharedTemplate(id);
        }

        public static Connection FindTemplateByName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            // A name that parses as a GUID is looked up by ID instead. Other names are compared
            // case-insensitively, shared templates first and then local ones, which is the reverse
            // of FindTemplate's order.
            if (StringUtils.IsGuid(name))
                return FindTemplate(name);

            return FindSharedTemplateByName(name) ?? FindLocalTemplateByName(name);
        }

        public static Connection[] GetAddTemplates(Connection mask)
        {
            // Only shared templates the user may read are offered, further limited to those
            // flagged UseInAdd whose type matches the mask entry.
            return GetTemplatesWithPermission(SecurityRoleRight.Read, true).Where(t => t.Template.UseInAdd && t.IsTypeMatch(mask)).ToArray();
        }

        public static string GetTemplateName(Connection connection)
        {
            // The name falls back from TemplateName to Name and then to the localized default
            // label, so an unnamed template still gets a label.
            if (connection == null)
                return string.Empty;

            string name = connection.TemplateName;

            if (!string.IsNullOrEmpty(name))
                return name;

            if (!string.IsNullOrEmpty(connection.Name))
                return connection.Name;

            return UIResources.lblDefaultTemplate;
        }

        public static SortableBindingList<Connection> GetTemplatesWithPermission(SecurityRoleRight right, bool sharedOnly = false)
        {
            // Returns the shared templates only, or the merged Templates list, filtered by the
            // requested right. A private data source or an administrator sees the full list.
            SortableBindingList<Connection> templates = sharedOnly ? SharedTemplates.ToSortableBindingList() : Templates;

            if (PrivateConnectionManager.IsCurrent || SecurityManager.IsAdministrator)
                return templates;

            SortableBindingList<Connection> result = new SortableBindingList<Connection>();

            foreach (Connection template in templates)
            {
                PermissionSecurityRoleInfo permission = template.Template.GetPermissions(right);
                // Each template is judged by its override. RoleOverride includes it only when
                // UserHasRole confirms the current user against its roles. Disabled and Enabled
                // include it unconditionally, and any other override value leaves it out.
                switch (permission.Override)
                {
                    case SecurityRoleOverride.RoleOverride:
                        if (SecurityRoleManager.UserHasRole(permission.Roles, SecurityManager.UserInfoIDValue, SecurityManager.CurrentLoggedUserName))
                            result.Add(template);
                        break;
                    case SecurityRoleOverride.Disabled:
                    case SecurityRoleOverride.Enabled:
                        result.Add(template);
                        break;
                    default:
                        continue;
                }
            }

            return result;
        }

        public static bool HasDefaultTypeTemplate(string defaultTemplateTypeId, string subTemplateId)
        {
            // Uses the same file naming as the loader, so a true result means
            // DoCreateDefaultTypeTemplate will read a file rather than build a new entry.
            return File.Exists(GetDefaultTypeTemplateFileName(defaultTemplateTypeId, subTemplateId));
        }

        public static void InitializeTemplateInstance(Connection connection, bool resetId = true)
        {
            // Turns a copied template into a new entry. Source IDs are recorded, and IDs are reset
            // unless resetId is false. The template flags are cleared, the entry takes the current
            // UI engine's repository and private flag, and its password history is cleared.
            if (connection == null)
                return;

            SetTemplateSourceID(connection, resetId);
            connection.SharedTemplate = false;
            connection.LocalTemplate = false;

            ConnectionEngine engine = EngineCurrencyManager.CurrentUIEngine;

            connection.RepositoryID = engine.RepositoryID;
            connection.IsPrivate = engine.IsPrivate;
            connection.ClearPasswordHistory();
        }

        public static void LegacyAddTemplate(Connection connection, bool b)
        {
            // Null is ignored; otherwise the connection is passed to the global engine's
            // LegacyAddTemplate.
            if (connection == null)
                return;

            EngineCurrencyManager.GlobalEngine.LegacyAddTemplate(connection);
        }

        public static void RekeyMyPersonnalFiles(byte[] oldMasterKey, byte[] newMasterKey)
        {
            // Re-encrypts the three personal files when the master key changes. Each existing file
            // is decrypted with oldMasterKey (null means the file is plain text), then encrypted
            // with newMasterKey (null means it is written as plain text), then written back.
            string defaultCredentialFileText = null;
            string privateKeyFileText = null;
            string privilegedAccountFileText = null;

            string credentialData = null;
            string privateKeyData = null;
            string privilegedAccountData = null;

            if (File.Exists(GetMyPersonalCredentialsFileName()))
            {
                defaultCredentialFileText = File.ReadAllText(GetMyPersonalCredentialsFileName());
            }

            if (File.Exists(GetMyPersonalPrivateKeyFileName()))
            {
                privateKeyFileText = File.ReadAllText(GetMyPersonalPrivateKeyFileName());
            }

            if (File.Exists(GetMyPrivilegedAccountFileName()))
            {
                privilegedAccountFileText = File.ReadAllText(GetMyPrivilegedAccountFileName());
            }

            // For example, oldMasterKey null with newMasterKey K encrypts plain files with K,
            // while K with newMasterKey null decrypts them and stores them in the clear.
            if (oldMasterKey != null)
            {
                if (!string.IsNullOrEmpty(defaultCredentialFileText))
                {
                    credentialData = defaultCredentialFileText;
                    try
                    {
                        credentialData = Managed.DecryptWithKeyAsUtf8String(defaultCredentialFileText, oldMasterKey);
                    }
                    catch(DaldevelCryptoException)
                    {
                        try
                        {
                            // This fallback unprotects with the current
                            // UnsafeAdvancedEncryptionManager.Masterkey, not with oldMasterKey. If
                            // that also throws, credentialData keeps the raw file text that was
                            // assigned before the try.
                            credentialData = ImportExportHelper.Unprotect(defaultCredentialFileText, Daldevel.Cryptography.Utils.EncodeToBase64String(UnsafeAdvancedEncryptionManager.Masterkey))?.Data;
                        }
                        catch (DaldevelCryptoException crypto)
                        {
                            LogManager.LogDebug(crypto);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(privateKeyFileText))
                {
                    // The private key and privileged account files go through the same
                    // decrypt-then-fallback sequence as the credential file above.
                    privateKeyData = privateKeyFileText;
                    try
                    {
                        privateKeyData = Managed.DecryptWithKeyAsUtf8String(privateKeyFileText, oldMasterKey);

                    }
                    catch (DaldevelCryptoException)
                    {
                        try
                        {
                            privateKeyData = ImportExportHelper.Unprotect(privateKeyFileText, Daldevel.Cryptography.Utils.EncodeToBase64String(UnsafeAdvancedEncryptionManager.Masterkey))?.Data;
                        }
                        catch (DaldevelCryptoException crypto)
                        {
                            LogManager.LogDebug(crypto);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(privilegedAccountFileText))
                {
                    privilegedAccountData = privilegedAccountFileText;
                    try
                    {
                        privilegedAccountData = Managed.DecryptWithKeyAsUtf8String(privilegedAccountFileText, oldMasterKey);

                    }
                    catch (DaldevelCryptoException)
                    {
                        try
                        {
                            privilegedAccountData = ImportExportHelper.Unprotect(privilegedAccountFileText, Daldevel.Cryptography.Utils.EncodeToBase64String(UnsafeAdvancedEncryptionManager.Masterkey))?.Data;
                        }
                        catch (DaldevelCryptoException crypto)
                        {
                            LogManager.LogDebug(crypto);
                        }
                    }
                }
            }
            else
            {
                // Without an old key the file contents are taken unchanged as plain text.
                credentialData = defaultCredentialFileText;
                privateKeyData = privateKeyFileText;
                privilegedAccountData = privilegedAccountFileText;
            }


            // Empty values are skipped. Encryption failures are only logged, which leaves that
            // value in decrypted form for the write below.
            if (newMasterKey != null)
            {
                if (!string.IsNullOrEmpty(credentialData))
                {
                    try
                    {
                        credentialData = Managed.EncryptWithKeyAsBase64String(credentialData, newMasterKey);
                    }
                    catch (DaldevelCryptoException crypto)
                    {
                        LogManager.LogDebug(crypto);
                    }
                }

                if (!string.IsNullOrEmpty(privateKeyData))
                {
                    try
                    {
                        privateKeyData = Managed.EncryptWithKeyAsBase64String(privateKeyData, newMasterKey);
                    }
                    catch (DaldevelCryptoException crypto)
                    {
                        LogManager.LogDebug(crypto);
                    }
                }

                if (!string.IsNullOrEmpty(privilegedAccountData))
                {
                    try
                    {
                        privilegedAccountData = Managed.EncryptWithKeyAsBase64String(privilegedAccountData, newMasterKey);
                    }
                    catch (DaldevelCryptoException crypto)
                    {
                        LogManager.LogDebug(crypto);
                    }
                }
            }

            // A file is rewritten only if it was read, even when its text was empty, so rekeying
            // never creates a missing personal file.
            if (defaultCredentialFileText != null)
                File.WriteAllText(GetMyPersonalCredentialsFileName(), credentialData);

            if (privateKeyFileText != null)
                File.WriteAllText(GetMyPersonalPrivateKeyFileName(), privateKeyData);

            if (privilegedAccountFileText != null)
                File.WriteAllText(GetMyPrivilegedAccountFileName(), privilegedAccountData);
        }

        public static void RemoveLocalTemplate(Connection connection, bool save = true)
        {
            if (connection == null)
                return;

            // The options are saved only when the template was actually in the list and save is
            // true. SaveTemplate passes false and saves once itself.
            if (OptionManager.Options.Templates.Remove(connection) && save)
                OptionManager.SaveOptions(false);
        }

        public static void ResetDefaultTypeTemplate(string defaultTemplateTypeId)
        {
            // Targets only the base file for the type, whose name is built without a sub template
            // ID. A missing file is ignored.
            string filename = GetDefaultTypeTemplateFileName(defaultTemplateTypeId, null);

            if (!File.Exists(filename))
                return;

            File.Delete(filename);
        }

        public static CredentialMyPersonalCredentialResolver ResolveMyDefaultCredentials(CredentialResolveParameters credentialResolveParameters = null)
        {
            // CreateMyPersonalCredentials runs with allowNull false, so a disabled, missing or
            // unreadable file still yields the placeholder rather than null. The resolver is then
            // executed with that entry passed as both connection arguments.
            Connection template = CreateMyPersonalCredentials();

            CredentialMyPersonalCredentialResolver resolver = new CredentialMyPersonalCredentialResolver(template.Credentials);
            resolver.Execute(template, template, CredentialRepositoryDestination.Connection, credentialResolveParameters);
            return resolver;
        }

        public static CredentialMyPrivilegedAccountResolver ResolveMyPrivilegedAccount(CredentialResolveParameters credentialResolveParameters = null)
        {
            // Follows the same flow as ResolveMyDefaultCredentials, using the privileged account
            // entry.
            Connection template = CreateMyPrivilegedAccount();

            CredentialMyPrivilegedAccountResolver resolver = new CredentialMyPrivilegedAccountResolver(template.Credentials);
            resolver.Execute(template, template, CredentialRepositoryDestination.Connection, credentialResolveParameters);
            return resolver;
        }

        public static void SaveMyPersonalCredentialTypeTemplate(Connection connection)
        {
            // Writes the single entry to the personal credentials file in V1 export format, with
            // credentials included and attachments, documentation and related entries left out.
            // The master key, encoded as Base64, becomes the export key only when one exists and
            // ApplicationPasswordEncrypt is on; otherwise MasterKey stays null.
            Connection[] connections = { connection };
            SecureString key = null;
            if (UnsafeAdvancedEncryptionManager.Masterkey != null && OptionManager.Options.ApplicationPasswordEncrypt)
                key = Daldevel.Cryptography.Utils.EncodeToBase64String(UnsafeAdvancedEncryptionManager.Masterkey).ToSecureString();

            ConnectionExportSettings settings = new ConnectionExportSettings
            {
                IncludeCredentials = true,
                IncludeAttachments = false,
                IncludeDocumentation = false,
                LogExport = true,
                IncludeRelated = false,
                MasterKey = key,
                Version = RDMExportVersion.V1
            };

            ImportExportManager.ExportToRDMFile(GetMyPersonalCredentialsFileName(), connections, settings, false);
        }

        public static void SaveMyPrivilegedAccountTypeTemplate(Connection connection)
        {
            // Same export as SaveMyPersonalCredentialTypeTemplate, written to the privileged
            // account file.
            Connection[] connections = { connection };
            SecureString key = null;
            if (UnsafeAdvancedEncryptionManager.Masterkey != null && OptionManager.Options.ApplicationPasswordEncrypt)
                key = Daldevel.Cryptography.Utils.EncodeToBase64String(UnsafeAdvancedEncryptionManager.Masterkey).ToSecureString();

            ConnectionExportSettings settings = new ConnectionExportSettings
            {
                IncludeCredentials = true,
                IncludeAttachments = false,
                IncludeDocumentation = false,
                LogExport = true,
                IncludeRelated = false,
                MasterKey = key,
                Version = RDMExportVersion.V1
            };

            ImportExportManager.ExportToRDMFile(GetMyPrivilegedAccountFileName(), connections, settings, false);
        }

        public static void SaveMyPersonalPrivateKeyTypeTemplate(Connection connection)
        {
            // Same export as SaveMyPersonalCredentialTypeTemplate, written to the personal private
            // key file.
            Connection[] connections = { connection };
            SecureString key = null;
            if (UnsafeAdvancedEncryptionManager.Masterkey != null && OptionManager.Options.ApplicationPasswordEncrypt)
                key = Daldevel.Cryptography.Utils.EncodeToBase64String(UnsafeAdvancedEncryptionManager.Masterkey).ToSecureString();

            ConnectionExportSettings settings = new ConnectionExportSettings
            {
                IncludeCredentials = true,
                IncludeAttachments = false,
                IncludeDocumentation = false,
                LogExport = true,
                IncludeRelated = false,
                MasterKey = key,
                Version = RDMExportVersion.V1
            };

            ImportExportManager.ExportToRDMFile(GetMyPersonalPrivateKeyFileName(), connections, settings, false);
        }

        public static void SaveTemplate(Connection connection, bool addConnection = true)
        {
            if (connection == null)
                return;

            try
            {
                // Both local and shared templates are first passed to DoSavePasswordHistory with
                // the global engine's data source. A local template then replaces its previous
                // copy in the options, which are saved. Any other template is saved by the global
                // engine.
                ConnectionManager.DoSavePasswordHistory(EngineCurrencyManager.GlobalEngine.DataSource, connection);

                if (connection.LocalTemplate)
                {
                    // Remove runs with save false so the options are written once, after the new
                    // copy is added.
                    RemoveLocalTemplate(connection, false);

                    OptionManager.Options.Templates.Add(connection);
                    OptionManager.SaveOptions(false);
                    return;
                }

                EngineCurrencyManager.GlobalEngine.SaveTemplate(connection);
            }
            finally
            {
                // The finally block refreshes the template views after the local early return and
                // after an exception as well.
                ActionManager.RefreshTemplates();
            }
        }

        public static Connection SelectAddEntryTemplate(bool isOpenWithParameter = false)
        {
            return SelectTemplate(false, null, IsLocalTemplateSupported, isOpenWithParameter);
        }

        public static Connection SelectHostConnectorTemplate(Guid[] templatesID, bool allowLocalTemplates)
        {
            // Without a preset list, the dialog gets the readable shared templates that are
            // flagged UseInHostEntry and are session types. The three-argument calls here bind to
            // the public SelectTemplate overload, which copies the choice and gives it new IDs.
            if (templatesID == null || templatesID.Length == 0)
                return SelectTemplate(false, GetTemplatesWithPermission(SecurityRoleRight.Read, true)?.Where(t => t.Template.UseInHostEntry && ConnectionDefinitionManager.IsSessionType(t)).ToArray(), allowLocalTemplates);

            SortableBindingList<Connection> templates = new SortableBindingList<Connection>();

            // IDs that match no template are skipped without notice. The remaining templates are
            // sorted by TemplateName in ordinal order, as in the Templates property.
            foreach (Guid templatesId in templatesID)
            {
                Connection connection = FindTemplate(templatesId.ToString());
                if (connection != null)
                    templates.Add(connection);
            }

            templates.Sort((aConnection1, aConnection2) => string.Compare(StringUtils.NullToEmpty(aConnection1.TemplateName), aConnection2.TemplateName, StringComparison.Ordinal));

            return SelectTemplate(false, templates.ToArray(), false);
        }

        public static void SetTemplateSourceID(Connection connection, bool resetID)
        {
            // The current IDString is stored as TemplateSourceID before any reset, so the new
            // entry keeps a link to the template it came from. Direct children get the same
            // treatment, but deeper descendants are not visited here.
            connection.TemplateSourceID = connection.IDString;

            if (resetID)
                Connection.ResetID(connection);

            foreach (var child in connection.Children)
            {
                child.TemplateSourceID = child.IDString;

                if (resetID)
                    Connection.ResetID(child);
            }
        }

        public static bool VerifyMandatoryProperty(MandatoryPropertyEntity mandatoryProperty, string text)
        {
            // Shows an error and returns false for empty text or for a length that breaks the
            // property's rules. The property name appears lowercased in the localized message.
            if (string.IsNullOrEmpty(text))
            {
                Kernel.UIService.ShowErrorMessage(string.Format(MsgResources.TheXIsMandatory, LocalizationManager.GetEnumText(mandatoryProperty.Property).ToLower()));
                return false;
            }

            // VerifyLength picks the case, and the message quotes the matching limits. The
            // NotExactly case reports MinimumLength as the required length. Any other result,
            // including a length within the limits, passes.
            switch (mandatoryProperty.VerifyLength(text.Length))
            {
                case MandatoryPropertyLengthResult.LessThanMinimum:
                    Kernel.UIService.ShowErrorMessage(string.Format(MsgResources.TheXMustHaveAtLeastYCharacters, LocalizationManager.GetEnumText(mandatoryProperty.Property).ToLower(), mandatoryProperty.MinimumLength));
                    return false;
                case MandatoryPropertyLengthResult.MoreThanMaximum:
                    Kernel.UIService.ShowErrorMessage(string.Format(MsgResources.TheXMustHaveNoMoreThanYCharacters, LocalizationManager.GetEnumText(mandatoryProperty.Property).ToLower(), mandatoryProperty.MaximumLength));
                    return false;
                case MandatoryPropertyLengthResult.OutOfMinMax:
                    Kernel.UIService.ShowErrorMessage(string.Format(MsgResources.TheXMustHaveBetweenYAndZCharacters, LocalizationManager.GetEnumText(mandatoryProperty.Property).ToLower(), mandatoryProperty.MinimumLength, mandatoryProperty.MaximumLength));
                    return false;
                case MandatoryPropertyLengthResult.NotExactly:
                    Kernel.UIService.ShowErrorMessage(string.Format(MsgResources.TheXMustHaveYCharacters, LocalizationManager.GetEnumText(mandatoryProperty.Property).ToLower(), mandatoryProperty.MinimumLength));
                    return false;
                default:
                    return true;
            }
        }

        #region Private Methods


        private static Connection ApplyCurrentGroup(Connection template, string currentGroup)
        {
            // A null template or an empty currentGroup returns the template unchanged. Group is
            // filled only when the template has none, so a group stored in the template wins over
            // the current one.
            if (template == null || string.IsNullOrEmpty(currentGroup))
                return template;

            if (string.IsNullOrEmpty(template.Group))
            {
                template.Group = currentGroup;
            }

            return template;
        }

        private static Connection DoCreateDefaultTypeTemplate(string defaultTemplateTypeId, string subTemplateId, bool allowNull, string currentGroup)
        {
            // An existing .rdt file is always used, even when allowNull is set. A file that holds
            // no usable entry returns null regardless of allowNull.
            string filename = GetDefaultTypeTemplateFileName(defaultTemplateTypeId, subTemplateId);

            if (File.Exists(filename))
            {
                if (!(SerializationManager.LoadObjectFromFile(filename, typeof(Connection[])) is Connection[] connections))
                    return null;
                if (connections.Length == 0)
                    return null;

                // The first non-null element is used, and any null elements before it are skipped.
                Connection connection = connections.FirstOrDefault(x => x != null);
                if (connection == null)
                    return null;

                // KeepTemplateNameOnUse copies the template's name into the entry name. The entry
                // then takes the current UI engine's repository and private flag, as in
                // InitializeTemplateInstance.
                if (connection.Template.KeepTemplateNameOnUse)
                    connection.Name = connection.TemplateName;

                ConnectionEngine engine = EngineCurrencyManager.CurrentUIEngine;
                connection.RepositoryID = engine.RepositoryID;
                connection.IsPrivate = engine.IsPrivate;

                return ApplyCurrentGroup(connection, currentGroup);
            }
            else
            {
                // With no file, allowNull returns null. Otherwise the type ID is matched against
                // the descriptor families in a fixed order: connection, credential, data entry,
                // contact, document, group, sync, then session tool. The first match builds a
                // blank entry of that kind.
                if (allowNull)
                    return null;

                var connectionDescriptor = FindConnectionTypeDescriptorFromDefaultTypeTemplateID(defaultTemplateTypeId);
                if (connectionDescriptor != null)
                {
                    var connection = ConnectionManager.CreateConnectionInstance(connectionDescriptor.ConnectionType, false, true);
                    connection.ConnectionSubType = connectionDescriptor.SubType;
                    connectionDescriptor.ApplySubTemplate(connection, subTemplateId);
                    return ApplyCurrentGroup(connection, currentGroup);
                }

                var credentialDescriptor = FindCredentialResolverConnectionTypeDescriptorFromDefaultTypeTemplateID(defaultTemplateTypeId);
                if (credentialDescriptor != null)
                {
                    var connection = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, false, true);
                    connection.Credentials.CredentialType = credentialDescriptor.ConnectionType;
                    connection.Credentials.ConnectionSubType = credentialDescriptor.SubType;
                    return ApplyCurrentGroup(connection, currentGroup);
                }

                var dataEntryDescriptor = FindDataEntryTypeDescriptorFromDefaultTypeTemplateID(defaultTemplateTypeId);
                if (dataEntryDescriptor != null)
                {
                    var connection = ConnectionManager.CreateConnectionInstance(ConnectionType.DataEntry, false, true);
                    connection.DataEntry.ConnectionTypes.Add(new DataEntryConnectionTypeInfo(dataEntryDescriptor.ConnectionType, dataEntryDescriptor.SubType));
                    return ApplyCurrentGroup(connection, currentGroup);
                }

                var contactDescriptor = FindContactTypeDescriptorFromDefaultTypeTemplateID(defaultTemplateTypeId);
                if (contactDescriptor != null)
                {
                    var connection = ConnectionManager.CreateConnectionInstance(ConnectionType.Contact, false, true);
                    connection.MetaInformation.ContactType = contactDescriptor.ConnectionType;
                    connection.MetaInformation.ConnectionSubType = contactDescriptor.SubType;
                    return ApplyCurrentGroup(connection, currentGroup);
                }

                var documentDescriptor = FindDocumentTypeDescriptorFromDefaultTypeTemplateID(defaultTemplateTypeId);
                if (documentDescriptor != null)
                {
                    var connection = ConnectionManager.CreateConnectionInstance(ConnectionType.Document, false, true);
                    connection.Document.DocumentType = documentDescriptor.ConnectionType;
                    connection.Document.ConnectionSubType = documentDescriptor.SubType;
                    return ApplyCurrentGroup(connection, currentGroup);
                }

                var groupDescriptor = FindGroupTypeDescriptorFromDefaultTypeTemplateID(defaultTemplateTypeId);
                if (groupDescriptor != null)
                {
                    var connection = ConnectionManager.CreateConnectionInstance(ConnectionType.Group, false, true);
                    connection.GroupDetails.GroupType = groupDescriptor.ConnectionType;
                    connection.GroupDetails.ConnectionSubType = groupDescriptor.SubType;
                    return ApplyCurrentGroup(connection, currentGroup);
                }

                var syncTypeDescriptor = FindSyncTypeDescriptorFromDefaultTypeTemplateID(defaultTemplateTypeId);
                if (syncTypeDescriptor != null)
                {
                    var connection = ConnectionManager.CreateConnectionInstance(ConnectionType.Sync, false, true);
                    connection.Sync.SyncType = syncTypeDescriptor.ConnectionType;
                    connection.Sync.ConnectionSubType = syncTypeDescriptor.SubType;
                    return ApplyCurrentGroup(connection, currentGroup);
                }

                var sessionToolDescriptor = FindSessionToolTypeDescriptorFromDefaultTypeTemplateID(defaultTemplateTypeId);
                if (sessionToolDescriptor != null)
                {
                    var connection = ConnectionManager.CreateConnectionInstance(ConnectionType.SessionTool, false, true);
                    connection.Tools.ConnectionType = sessionToolDescriptor.ConnectionType;
                    connection.Tools.ConnectionSubType = sessionToolDescriptor.SubType;
                    return ApplyCurrentGroup(connection, currentGroup);
                }
                // An ID that matches no family falls back to a configured RDP entry.
                return ApplyCurrentGroup(ConnectionManager.CreateConnectionInstance(ConnectionType.RDPConfigured, false, true), currentGroup);
            }
        }

        private static ConnectionTypeDescriptor FindConnectionTypeDescriptorFromDefaultTypeTemplateID(string defaultTemplateTypeId)
        {
            foreach (var connectionTypeDescriptor in ConnectionTypeManager.Descriptors)
            {
                // An ID matches a descriptor either by its TypeID alone or by TypeID followed
                // directly by a sub template ID. For example, TypeID "A" with sub template "B"
                // also matches "AB". Descriptors are checked in order, and the first match wins.
                if (connectionTypeDescriptor.TypeID == defaultTemplateTypeId)
                    return connectionTypeDescriptor;

                foreach (var subTemplateDescriptor in connectionTypeDescriptor.SubTemplateDescriptors)
                {
                    string subTemplateId = subTemplateDescriptor.SubTemplateID;
                    var tmpID = connectionTypeDescriptor.TypeID + subTemplateId;
                    if (defaultTemplateTypeId == tmpID)
                        return connectionTypeDescriptor;
                }
            }

            return null;
        }
        
        private static ContactTypeDescriptor FindContactTypeDescriptorFromDefaultTypeTemplateID(string defaultTemplateTypeId)
        {
            // Each of these lookups uses an exact, case-sensitive match on TypeID. The first
            // matching descriptor wins, and no match gives null.
            return ContactTypeManager.Descriptors.FirstOrDefault(d => d.TypeID == defaultTemplateTypeId);
        }

        private static CredentialResolverConnectionTypeDescriptor FindCredentialResolverConnectionTypeDescriptorFromDefaultTypeTemplateID(string defaultTemplateTypeId)
        {
            return CredentialTypeManager.Descriptors.FirstOrDefault(d => d.TypeID == defaultTemplateTypeId);
        }

        private static DataEntryConnectionTypeDescriptor FindDataEntryTypeDescriptorFromDefaultTypeTemplateID(string defaultTemplateTypeId)
        {
            return DataEntryConnectionTypeManager.Descriptors.FirstOrDefault(d => d.TypeID == defaultTemplateTypeId);
        }

        private static DocumentTypeDescriptor FindDocumentTypeDescriptorFromDefaultTypeTemplateID(string defaultTemplateTypeId)
        {
            return DocumentTypeManager.Descriptors.FirstOrDefault(d => d.TypeID == defaultTemplateTypeId);
        }

        private static GroupConnectionTypeDescriptor FindGroupTypeDescriptorFromDefaultTypeTemplateID(string defaultTemplateTypeId)
        {
            return GroupConnectionTypeManager.Descriptors.FirstOrDefault(d => d.TypeID == defaultTemplateTypeId);
        }

        private static SessionToolConnectionTypeDescriptor FindSessionToolTypeDescriptorFromDefaultTypeTemplateID(string defaultTemplateTypeId)
        {
            return SessionToolTypeManager.Descriptors.FirstOrDefault(d => d.TypeID == defaultTemplateTypeId);
        }

        private static SyncTypeDescriptor FindSyncTypeDescriptorFromDefaultTypeTemplateID(string defaultTemplateTypeId)
        {
            return SyncTypeManager.Descriptors.FirstOrDefault(d => d.TypeID == defaultTemplateTypeId);
        }

        private static string GetDefaultTypeTemplateFileName(string defaultTemplateTypeId, string subTemplateId)
        {
            // Builds the .rdt path in the default type template directory. For type "T", no sub
            // template gives "T.rdt" and sub "S" gives "T_S.rdt". An ID that already ends with the
            // sub ID, such as "TS", gives "TS.rdt" without repeating the suffix.
            if (!string.IsNullOrEmpty(subTemplateId))
            {
                if (defaultTemplateTypeId.EndsWith(subTemplateId, StringComparison.Ordinal))
                {
                    return Path.Combine(FileManager.DefaultTypeTemplateDirectory, defaultTemplateTypeId + ".rdt");
                }

                subTemplateId = "_" + subTemplateId;
            }

            return Path.Combine(FileManager.DefaultTypeTemplateDirectory, defaultTemplateTypeId + subTemplateId + ".rdt");
        }

        private static string GetMyPersonalCredentialsFileName()
        {
            // The three personal files sit side by side in the local application directory under
            // fixed names. The loaders, the savers and RekeyMyPersonnalFiles all build their paths
            // through these methods.
            return Path.Combine(FileManager.LocalApplicationDirectory, "Credentials.rdt");
        }

        private static string GetMyPrivilegedAccountFileName()
        {
            return Path.Combine(FileManager.LocalApplicationDirectory, "PrivilegedAccount.rdt");
        }

        private static string GetMyPersonalPrivateKeyFileName()
        {
            return Path.Combine(FileManager.LocalApplicationDirectory, "PrivateKey.rdt");
        }

        private static void SaveDefaultTypeTemplate(string defaultTemplateTypeId, Connection connection)
        {
            // Writes to the base type file, since no sub template ID is passed. No MasterKey is
            // set in the export settings, unlike in the personal file savers.
            Connection[] connections = { connection };
            ConnectionExportSettings settings = new ConnectionExportSettings
            {
                IncludeCredentials = true,
                IncludeAttachments = false,
                IncludeDocumentation = false,
                LogExport = true,
                IncludeRelated = false,
            };

            ImportExportManager.ExportToRDMFile(GetDefaultTypeTemplateFileName(defaultTemplateTypeId, null), connections, settings, true);
        }
        #endregion Private Methods

        #region Public Methods
        public static bool EditDefaultTypeTemplate(string defaultTemplateTypeId, string subTemplateId)
        {
            // reset false keeps the stored TemplateName and ID, and allowNull false means a
            // missing file yields a new entry to edit. The editor works on a clone, and only an
            // edited result is saved, under the file name built from defaultTemplateTypeId alone.
            Connection template = CreateDefaultTypeTemplate(defaultTemplateTypeId, subTemplateId, false, string.Empty, false);
            template = template.Clone(false, true);

            ConnectionEditorParameters parameters = new ConnectionEditorParameters();
            parameters.Connection = template;
            parameters.IsNew = false;
            parameters.ShowSidebar = true;
            parameters.ConnectionEditMode = ConnectionEditMode.Template;
            object r = Kernel.UIService.ShowConnectionEditor(parameters);

            if (!(r is ConnectionEditorResult result))
                return false;

            if (result.Edited)
            {
                SaveDefaultTypeTemplate(defaultTemplateTypeId, template);
                return true;
            }

            return false;
        }

        public static bool EditMyPrivilegedAccount()
        {
            // The policy check shows an error and stops before anything is loaded.
            if (PolicyManager.Policy.DisableMyPrivilegedAccount)
            {
                UIManager.ShowErrorMessage(MsgResources.ActionDisabledByPolicy);
                return false;
            }

            Connection template = CreateMyPrivilegedAccount();

            // An entry with no credential type and no username is treated as new, so the user
            // picks the type first. Cancelling that choice ends the edit with false.
            if (template.Credentials.CredentialType == CredentialResolverConnectionType.None && string.IsNullOrEmpty(template.Credentials.UserName))
            {
                Services.ICredentialTypeResult typeResult = Kernel.UIService.SelectCredentialType();
                if (typeResult.Canceled)
                    return false;
                template.Credentials.CredentialType = typeResult.CredentialType;
                template.Credentials.ConnectionSubType = typeResult.ConnectionSubType;
            }
            ConnectionEditorParameters parameters = new ConnectionEditorParameters();
            parameters.Connection = template;
            parameters.IsNew = false;
            parameters.ShowSidebar = true;
            parameters.ConnectionEditMode = ConnectionEditMode.Template;
            parameters.ShowGeneralTab = false;
            parameters.CanChangeType = true;
            parameters.IsMyPrivilegedCredentialsMode = true;

            object r = Kernel.UIService.ShowConnectionEditor(parameters);

            if (!(r is ConnectionEditorResult result))
                return false;

            if (result.Edited)
            {
                SaveMyPrivilegedAccountTypeTemplate(template);
                return true;
            }

            return false;
        }

        public static bool EditMyPersonalCredentials()
        {
            // No policy check is made here. When the policy disables personal credentials,
            // CreateMyPersonalCredentials returns the placeholder, and the editor opens on it.
            Connection template = CreateMyPersonalCredentials();

            if (template.Credentials.CredentialType == CredentialResolverConnectionType.None && string.IsNullOrEmpty(template.Credentials.UserName))
            {
                Services.ICredentialTypeResult typeResult = Kernel.UIService.SelectCredentialType();
                if (typeResult.Canceled)
                    return false;
                template.Credentials.CredentialType = typeResult.CredentialType;
                template.Credentials.ConnectionSubType = typeResult.ConnectionSubType;
            }

            ConnectionEditorParameters parameters = new ConnectionEditorParameters();
            parameters.Connection = template;
            parameters.IsNew = false;
            parameters.ShowSidebar = true;
            parameters.ConnectionEditMode = ConnectionEditMode.Template;
            parameters.ShowGeneralTab = false;
            parameters.CanChangeType = true;
            parameters.IsMyDefaultCredentialsMode = true;

            object r = Kernel.UIService.ShowConnectionEditor(parameters);

            if (!(r is ConnectionEditorResult result))
                return false;

            if (result.Edited)
            {
                SaveMyPersonalCredentialTypeTemplate(template);
                return true;
            }

            return false;
        }

        public static bool EditMyPersonalPrivateKey()
        {
            Connection template = CreateMyPersonalPrivateKey();
            // The private key entry is always set to the Credential type, and CanChangeType is
            // false, so the type can't be changed in the editor.
            template.Credentials.CredentialType = CredentialResolverConnectionType.Credential;

            ConnectionEditorParameters parameters = new ConnectionEditorParameters();
            parameters.Connection = template;
            parameters.IsNew = false;
            parameters.ShowSidebar = true;
            parameters.ConnectionEditMode = ConnectionEditMode.Template;
            parameters.ShowGeneralTab = false;
            parameters.CanChangeType = false;
            parameters.IsMyDefaultPrivateKeyMode = true;

            object r = Kernel.UIService.ShowConnectionEditor(parameters);

            if (!(r is ConnectionEditorResult result))
                return false;

            if (result.Edited)
            {
                SaveMyPersonalPrivateKeyTypeTemplate(template);
                return true;
            }

            return false;
        }

        public static Connection SelectTemplate(bool keepId, Connection[] templates, bool isOpenWithParameters = false)
        {
            // OK copies the chosen template, gives the copy new IDs unless keepId is set, and
            // applies the dialog's UseCredentialsFromTemplate choice. Cancel, or a template that
            // can no longer be found, returns null. Any other dialog result returns a new
            // configured RDP entry.
            var result = Kernel.UIService.ShowSelectTemplate(templates, true, false, isOpenWithParameters);
            switch (result.Result)
            {
                case DialogResult.OK:
                    var connection = FindTemplate(result.TemplateId)?.Copy();
                    if (connection == null)
                        return null;

                    SetTemplateSourceID(connection, !keepId);
                    connection.Template.UseCredentialsFromTemplate = result.UseCredentialsFromTemplate;
                    return connection;
                case DialogResult.Cancel:
                    return null;
                default:
                    return ConnectionManager.CreateConnectionInstance(ConnectionType.RDPConfigured, true, true);
            }
        }
        #endregion Public Methods

    }

}
