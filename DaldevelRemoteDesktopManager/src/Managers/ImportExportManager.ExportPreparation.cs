/*
 * Builds export copies of connections into caller-supplied lists, then optionally adds related
 * children, strips groups, gathers attachments and handbook pages, and logs the export, each step
 * driven by ConnectionExportSettings. The same class also sorts incoming file names into files to
 * import and files to link, and maps a width and height pair to a ScreenSize value. Results go
 * into the lists and out arrays the caller passes in. PrepareExportToRDMString shows a wait
 * indicator for its work and hides it in a finally block, so the indicator is cleared on the early
 * Hub return and on exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Utils;
using Daldevel.RemoteDesktopManager;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class ImportExportManager
    {
        /// <summary>
        /// attachmentsItems and connectionHandbookPages may be null; that only turns off attachment
        /// and handbook reading. connectionList and connectionExportSettings are required.
        /// </summary>
        private static bool PrepareExportToRDMString(List<Connection> connectionList, List<AttachmentItem> attachmentsItems, List<ConnectionHandbookPage> connectionHandbookPages, Connection[] connections, ConnectionExportSettings connectionExportSettings)
        {
            // Returns false before any resolving or progress UI runs.
            if (ArrayUtils.IsNullOrEmpty(connections) || connections.Length == 0 || connectionList == null || connectionExportSettings == null)
                return false;

            var childCopies = new List<Connection>();

            // Runs on the whole input array, whatever the settings. It is outside the try, so the
            // wait indicator is not yet shown.
            ActionManager.ResolveSensitivesAndPasswords(connections);

            try
            {
                UIManager.ShowWaitProgress(MsgResources.Exporting);

                foreach (var connection in connections)
                {
                    // Skips nulls and any ID already in connectionList. A connection repeated in
                    // the array, or already in a prefilled list, is exported once.
                    if (connection == null || connectionList.Exists(i => i.ID == connection.ID))
                        continue;

                    if (connectionExportSettings.ResolveSensitivesAndPasswords)
                    {
                        ActionManager.ResolveSensitives(connection);
                        ActionManager.ResolvePasswords(connection);
                    }

                    // The ID is copied back from the source after cloning. The duplicate check
                    // above and the ID lookups later in this method compare against it.
                    var mainConnection = connection.Clone(false, true);
                    mainConnection.ID = connection.ID;

                    if (!connectionExportSettings.IncludeCredentials)
                    {
                        // Applied to the copy only, after the optional resolving above.
                        ClearCredentials(mainConnection);
                    }

                    // Keeps only the GroupMain path. For example, Group "A;B\C" with GroupMain
                    // "B\C" leaves ["B\C"], so Group becomes "B\C". If GroupMain is not in the
                    // list (count 0) or appears twice (count 2), Group stays as cloned.
                    if (connectionExportSettings.ExcludeShortcuts && !String.IsNullOrEmpty(connection.Group))
                    {
                        var groupPaths = connection.Group.Split(';').ToList();
                        ArrayUtils.Remove(groupPaths, x => !string.Equals(x, connection.GroupMain));
                        if (groupPaths.Count == 1)
                        {
                            mainConnection.Group = groupPaths[0];
                        }
                    }
                    if (connectionExportSettings.RemovePermissions)
                    {
                        // Both overrides fall back to the group's permissions, offline use is
                        // turned off, and explicit permissions are emptied.
                        mainConnection.Security.RoleOverride = SecurityRoleOverride.PermissionsFromGroup;
                        mainConnection.Security.ViewOverride = SecurityRoleOverride.PermissionsFromGroup;
                        mainConnection.Security.AllowOffline = AllowOffline.No;
                        mainConnection.Security.Permissions = Array.Empty<ConnectionPermission>();
                    }

                    if (connectionExportSettings.RememberFavorites)
                    {
                        // Every folder is checked. If the ID is in several folders, the last match
                        // sets FavoritePath.
                        foreach (var metaFolder in FavoriteManager.Folders)
                        {
                            if (metaFolder.IDs.Contains(mainConnection.IDString))
                            {
                                mainConnection.IsFavorite = true;
                                mainConnection.FavoritePath = metaFolder.Name;
                            }
                        }
                    }

                    // don't export HubSettings
                    mainConnection.Hub = null;

                    // The parent copy is added before its children are cloned, so reusing the
                    // mainConnection variable below does not change what was added.
                    connectionList.Add(mainConnection);

                    // Children are collected in childCopies, not connectionList. childCopies is read
                    // only by ExportRelatedConnections, so children reach the export only through
                    // the related step.
                    foreach (var connectionChild in connection.GetChildrenSorted())
                    {
                        // Children are deduplicated by ID across all parents, so a child shared by
                        // two parents is cloned once.
                        if (connectionChild == null || childCopies.Exists(i => i.ID == connectionChild.ID))
                            continue;

                        mainConnection = connectionChild.Clone(false, true);
                        // don't export HubSettings
                        mainConnection.Hub = null;

                        childCopies.Add(mainConnection);
                    }
                }

                if (connectionExportSettings.IncludeRelated)
                {
                    // Without IncludeRelated, childCopies is dropped and no child copies are
                    // exported.
                    ExportRelatedConnections(connectionList, childCopies, connectionExportSettings.IncludeCredentials);
                }

                if (connectionExportSettings.RemoveAllGroups)
                {
                    // Walks backwards so RemoveAt does not shift entries not yet visited. It runs
                    // after the related step, so related connections are affected too.
                    for (var i = connectionList.Count - 1; i >= 0; i--)
                    {
                        if (connectionList[i].ConnectionType == ConnectionType.Group)
                        {
                            connectionList.RemoveAt(i);
                        }
                        else
                        {
                            connectionList[i].Group = string.Empty;
                        }
                    }
                }

                var readAttachments = connectionExportSettings.IncludeAttachments && attachmentsItems != null;
                // The handbook step also writes its attachments into attachmentsItems, so that
                // list must exist as well.
                var readHandbook = connectionExportSettings.IncludeDocumentation && HandbookManager.IsSupported && attachmentsItems != null && connectionHandbookPages != null;

                // On a Hub data source with both attachments and documentation requested, both are
                // gathered here and the method returns early. On this path the LogExport step is
                // done here as well.
                if (DataSourceManager.IsHub && readAttachments && readHandbook)
                {
                    // This path calls PrepareHubAttachmentsForExport once, with true. The separate
                    // blocks below would call it with false and then with true.
                    connectionHandbookPages.AddRange(PrepareHubHandbooksForExport(connectionList));
                    attachmentsItems.AddRange(PrepareHubAttachmentsForExport(connectionList, true));
                    if (connectionExportSettings.LogExport)
                    {
                        // Logs each entry of the input array, including ones skipped as
                        // duplicates, but not related connections added from childCopies.
                        connections.ForEach(c => { LogManager.LogConnectionExported(c); });
                    }
                    return true;
                }

                if (readAttachments)
                {
                    if (DataSourceManager.IsHub)
                    {
                        attachmentsItems.AddRange(PrepareHubAttachmentsForExport(connectionList, false));
                    }
                    else
                    {
                        // Runs over connectionList, so related connections added above also have
                        // their attachments read.
                        foreach (var connection in connectionList)
                        {
                            // A connection contributes attachments only if the user can both
                            // add/edit/delete and view them.
                            if (connection == null || !AttachmentManager.CanAddEditDelete(connection) || !AttachmentManager.CanView(connection))
                                continue;

                            var attachments = AttachmentManager.GetAttachments(connection);
                            byte[] bytes;

                            // Walks backwards so RemoveAt is safe. Entries with no attachment or
                            // document are dropped, and so are non-exportable ones unless the user
                            // is admin or vault owner. Kept entries get their bytes loaded before
                            // the list is appended in its original order.
                            for (int i = attachments.Count - 1; i >= 0; i--)
                            {
                                var att = attachments[i];
                                if (att?.Document == null || (!SecurityManager.IsAdminOrVaultOwner && !att.Document.AllowExport))
                                {
                                    attachments.RemoveAt(i);
                                    continue;
                                }

                                bytes = ConnectionManager.DataSource.Attachment.GetDocument(att);
                                att.AttachmentData = bytes;
                            }

                            attachmentsItems.AddRange(attachments);

                            // A Document connection whose data mode is File or Vault also exports
                            // its embedded attachment, found by ID string and subtype, after its
                            // regular attachments.
                            if (connection.ConnectionType == ConnectionType.Document && connection.Document.DocumentDataMode is DocumentDataMode.File or DocumentDataMode.Vault)
                            {
                                var docAtt = AttachmentManager.GetEmbeddedAttachment(EngineCurrencyManager.CurrentUIEngine, connection.IDString, connection.EmbeddedDataInfo?.SubType);
                                if (docAtt != null)
                                {
                                    bytes = ConnectionManager.DataSource.Attachment.GetDocument(docAtt);
                                    docAtt.AttachmentData = bytes;
                                    attachmentsItems.Add(docAtt);
                                }
                            }
                        }
                    }
                }

                if (readHandbook)
                {
                    if (DataSourceManager.IsHub)
                    {
                        connectionHandbookPages.AddRange(PrepareHubHandbooksForExport(connectionList));
                        attachmentsItems.AddRange(PrepareHubAttachmentsForExport(connectionList, true));
                    }
                    else
                    {
                        foreach (var connection in connectionList)
                        {
                            // Both the view right and the export right are required. A connection
                            // missing either contributes nothing.
                            if (SecurityRoleManager.HasAccess(connection, SecurityRoleRight.DocumentsView) && SecurityRoleManager.HasAccess(connection, SecurityRoleRight.DocumentsExport))
                            {
                                var handbookPages = ConnectionManager.DataSource.Handbook.GetHandbookPages(connection);
                                if (handbookPages == null)
                                    continue;

                                // Pages are added before the attachment lookup, so a null
                                // attachment result still keeps the pages.
                                connectionHandbookPages.AddRange(handbookPages);
                                var attachments = ConnectionManager.DataSource.Attachment.GetPrivateAttachments(connection, PrivateAttachmentType.AttachmentInHandbook);
                                if (attachments == null)
                                    continue;

                                // Unlike the loop above, each kept item is added inside the
                                // backwards loop, so items reach attachmentsItems in reverse list
                                // order.
                                for (int i = attachments.Count - 1; i >= 0; i--)
                                {
                                    var attItem = attachments[i];
                                    if (!SecurityManager.IsAdminOrVaultOwner && !attItem.Document.AllowExport)
                                    {
                                        attachments.RemoveAt(i);
                                        continue;
                                    }

                                    var bytes = ConnectionManager.DataSource.Attachment.GetDocument(attItem);
                                    attItem.AttachmentData = bytes;
                                    attachmentsItems.Add(attItem);
                                }
                            }
                        }
                    }
                }

                if (connectionExportSettings.LogExport)
                {
                    // Logging happens only after all gathering succeeded. An exception above skips
                    // it.
                    connections.ForEach(c => { LogManager.LogConnectionExported(c); });
                }

                return true;
            }
            finally
            {
                // Also runs on the early Hub return and when an exception propagates.
                UIManager.HideWaitProgress();
            }
        }

        /// <summary>
        /// A null forcelinkRDP means ask on the first RDP file. The answer is stored in the
        /// parameter and reused for every later RDP file in the same call.
        /// </summary>
        private static bool SplitImportOrLinkFiles(IEnumerable<string> fileNames, out string[] filesToImport, out string[] filesToLink, bool? forcelinkRDP = null)
        {
            var importFileList = new List<string>();
            var linkFileList = new List<string>();

            foreach (var file in fileNames)
            {
                if (FileManager.IsRDPConfigurationFile(file))
                {
                    if (!forcelinkRDP.HasValue)
                    {
                        // Preset so that a dialog result other than Yes, No or Cancel still counts
                        // as an answer, sending RDP files to import without asking again.
                        forcelinkRDP = false;
                        var res = UIManager.ShowYesNoCancelMessage(ImageResources.GetSvgLargeImage(SvgNames.Import, ImagePaletteType.None, ImageEffect.None, null),
                            MsgResources.LinkRDPOrImportContent,
                            MsgResources.ImportRDPcontent,
                            MsgResources.LinkToRDPfile);
                        if (res == DialogResult.Yes)
                        {
                            forcelinkRDP = false;
                        }
                        else if (res == DialogResult.Cancel)
                        {
                            // Cancel aborts the whole split: both outputs are null and false is
                            // returned, even if earlier files were already sorted.
                            filesToImport = null;
                            filesToLink = null;
                            return false;
                        }
                        else if (res == DialogResult.No)
                        {
                            forcelinkRDP = true;
                        }
                    }

                    // RDP checks come first, so a file that matches several checks is handled as
                    // RDP.
                    if (forcelinkRDP.Value)
                    {
                        linkFileList.Add(file);
                        continue;
                    }

                    importFileList.Add(file);
                    continue;
                }

                if (FileManager.IsVNCConfigurationFile(file))
                {
                    // VNC files are always linked; Remmina and RDM files below are always
                    // imported.
                    linkFileList.Add(file);
                    continue;
                }

                if (FileManager.IsRemminaConfigurationFile(file))
                {
                    importFileList.Add(file);
                    continue;
                }

                if(FileManager.IsRDMFile(file))
                {
                    importFileList.Add(file);
                    continue;
                }
            }

            // Files matching none of the checks are silently dropped. True is returned even when
            // both arrays end up empty.
            filesToImport = importFileList.ToArray();
            filesToLink = linkFileList.ToArray();

            return true;
        }

        /// <summary>
        /// Only exact width and height pairs map to a standard size. Anything else, including the
        /// same pair in the wrong order, sets None.
        /// </summary>
        private static void LoadScreenSizes(Connection connection, Int32 width, Int32 height)
        {
            switch (width)
            {
                case 640 when height == 480:
                connection.ScreenSize = ScreenSize.Res640x480;
                break;
                case 800 when height == 600:
                connection.ScreenSize = ScreenSize.Res800x600;
                break;
                case 1024 when height == 768:
                connection.ScreenSize = ScreenSize.Res1024x768;
                break;
                case 1152 when height == 864:
                connection.ScreenSize = ScreenSize.Res1152x864;
                break;
                case 1280 when height == 1024:
                connection.ScreenSize = ScreenSize.Res1280x1024;
                break;
                case 1440 when height == 900:
                connection.ScreenSize = ScreenSize.Res1440x900;
                break;
                case 1600 when height == 1200:
                connection.ScreenSize = ScreenSize.Res1600x1200;
                break;
                case 1680 when height == 1050:
                connection.ScreenSize = ScreenSize.Res1680x1050;
                break;
                case 1920 when height == 1080:
                connection.ScreenSize = ScreenSize.Res1920x1080;
                break;
                // Width 1920 has two guarded cases, and the height chooses between them. For
                // example, 1920x1440 matches neither and falls to None.
                case 1920 when height == 1200:
                connection.ScreenSize = ScreenSize.Res1920x1200;
                break;
                default:
                connection.ScreenSize = ScreenSize.None;
                break;
            }
        }
    }
}
