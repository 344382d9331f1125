using System.IO;
using System.Linq;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The entry-type registries and their services: descriptors, lookups, session tools, folder
    /// inheritance, data-entry actions and documents.
    /// </summary>
    public class EntryTypeTests
    {
        [Fact]
        public void RegistriesListEachKindOnceAndFindIt()
        {
            IConnectionTypeDescriptor[] all = ApplicationManager.ConnectionTypeDescriptors;
            Assert.Equal(ConnectionTypeManager.Descriptors.Length + SessionToolTypeManager.Descriptors.Length + CredentialTypeManager.Descriptors.Length, all.Length);
            Assert.Equal(17, SessionToolTypeManager.Descriptors.Length);

            // Each family: no (type, sub-type) twice, and each descriptor found again by its keys.
            foreach (var family in new IConnectionTypeDescriptor[][] { ConnectionTypeManager.Descriptors, SessionToolTypeManager.Descriptors, CredentialTypeManager.Descriptors, GroupConnectionTypeManager.Descriptors, DataEntryConnectionTypeManager.Descriptors, DocumentTypeManager.Descriptors })
            {
                Assert.NotEmpty(family);
                Assert.Equal(family.Length, family.Select(d => d.TypeValue + "|" + d.SubType).Distinct().Count());
            }
            foreach (var d in ConnectionTypeManager.Descriptors)
            {
                Assert.Same(d, ConnectionTypeManager.Find(d.ConnectionType, d.SubType));
            }
            foreach (var d in CredentialTypeManager.Descriptors)
            {
                Assert.Same(d, CredentialTypeManager.Find(d.ConnectionType, d.SubType));
            }

            // Sub-types: case-insensitive, null equal to empty; unknown ones give null.
            Assert.Same(SessionToolTypeManager.Find(SessionToolConnectionType.CommandLine, null), SessionToolTypeManager.Find(SessionToolConnectionType.CommandLine, ""));
            Assert.Null(SessionToolTypeManager.Find(SessionToolConnectionType.CommandLine, "x"));
            Assert.Null(ConnectionTypeManager.Find(ConnectionType.RemoteDesktop, "Other"));
            Assert.Equal("PDF", DocumentTypeManager.Find(DocumentConnectionType.PDF, null).SvgName);

            // The services' typed views cast the managers' arrays.
            var credentials = (IBaseConnectionTypeService<CredentialResolverConnectionType, CredentialResolverConnectionTypeDescriptor>)new CredentialTypeService();
            Assert.Equal(CredentialTypeManager.Descriptors.Length, credentials.Descriptors.Length);
            var groups = (IBaseConnectionTypeService<GroupConnectionType, GroupConnectionTypeDescriptor>)new GroupConnectionTypeService();
            Assert.Equal(GroupConnectionTypeManager.Descriptors.Length, groups.Descriptors.Length);
            IDataEntryConnectionTypeService dataEntries = new DataEntryConnectionTypeService();
            Assert.Equal(DataEntryConnectionTypeManager.Descriptors.Length, dataEntries.Descriptors.Length);
            Assert.Equal(DocumentTypeManager.Descriptors.Length, ((IBaseConnectionTypeService)new DocumentTypeService()).Descriptors.Length);
        }

        [Fact]
        public void CredentialEntryResolvesItsKind()
        {
            var service = new CredentialTypeService();
            var entry = new Connection { ConnectionType = ConnectionType.Credential };
            entry.Credentials.CredentialType = CredentialResolverConnectionType.KeePass;
            Assert.Equal(CredentialResolverConnectionType.KeePass, service.Find(entry).ConnectionType);
            Assert.Equal("KeePass", service.Find(entry).TypeID);

            // Only credential entries have a credential kind.
            entry.ConnectionType = ConnectionType.Group;
            Assert.Null(service.Find(entry));
            Assert.Null(service.Find(null));
        }

        [Fact]
        public void SessionToolTypeIDsAndPrepare()
        {
            Assert.Equal("CommandLine", SessionToolTypeManager.GetTypeID(SessionToolConnectionType.CommandLine, null));
            Assert.Equal("MacroX", SessionToolTypeManager.GetTypeID(SessionToolConnectionType.Macro, "X"));
            Assert.Equal("MacroScriptReport", SessionToolTypeManager.GetNameID(SessionToolConnectionType.Report, null));
            Assert.True(SessionToolTypeManager.CanExecute(SessionToolConnectionType.CommandLine));
            Assert.False(SessionToolTypeManager.CanExecute(SessionToolConnectionType.WMI));

            var tool = new Connection { Name = "Tool", ConnectionType = ConnectionType.SessionTool };
            tool.Tools.ConnectionType = SessionToolConnectionType.CommandLine;
            tool.Tools.Script = "printf '%s' '$NAME$ <$USERNAME$>'";
            var target = new Connection { Name = "Server & Co" };
            target.Tools.UserName = "alice";
            target.Tools.Password = "secret";

            Connection prepared = SessionToolTypeManager.Prepare(tool, target);
            // Values are XML-escaped in the serialized text, so they come back as they were.
            Assert.Equal("printf '%s' 'Server & Co <alice>'", prepared.Tools.Script);
            Assert.Equal("secret", prepared.Tools.Password);
            Assert.Equal("printf '%s' '$NAME$ <$USERNAME$>'", tool.Tools.Script);
            Assert.Null(SessionToolTypeManager.Prepare(null, target));

            // A tool with a legacy parent also takes the values the target lacks from itself, and
            // keeps its parent, which serialization leaves out.
            var parent = new Connection { Name = "Parent" };
            var legacyTool = new Connection { Name = "Legacy", ParentLegacy = parent };
            legacyTool.Tools.Script = "$USERNAME$@$DOMAIN$";
            legacyTool.Tools.Domain = "corp";
            Connection legacyPrepared = SessionToolTypeManager.Prepare(legacyTool, target);
            Assert.Equal("alice@corp", legacyPrepared.Tools.Script);
            Assert.Same(parent, legacyPrepared.ParentLegacy);
            Assert.Equal(legacyTool.ID, legacyPrepared.ID);

            // The command-line tool runs through the shell against the target.
            ToolExecuteResult result = SessionToolTypeManager.Execute(tool, target);
            Assert.True(result.Success);
            Assert.Equal("Server & Co <alice>", result.Output);
            tool.Tools.ConnectionType = SessionToolConnectionType.WMI;
            Assert.Null(SessionToolTypeManager.Execute(tool, target));
        }

        [Fact]
        public void FoldersGiveTheirInheritanceChainAndHost()
        {
            var top = Folder("A");
            var middle = Folder("A\\B");
            var inner = Folder("A\\B\\C\\D");
            var session = new Connection { Name = "S", ConnectionType = ConnectionType.RemoteDesktop, Group = "a\\b\\C\\D" };
            var engine = new ConnectionEngine(null);
            engine.SetConnections(new[] { inner, session, middle, top });

            // Outermost first, nearest last; the level C without a folder entry is skipped.
            Assert.Equal(new[] { top, middle, inner }, GroupConnectionTypeManager.GetInheritedGroups(session, false, engine));
            Assert.Equal(new[] { top, middle }, GroupConnectionTypeManager.GetInheritedGroups(inner, false, engine));
            Assert.Equal(new[] { top, middle, inner }, GroupConnectionTypeManager.GetInheritedGroups(inner, true, engine));
            Assert.Equal(new Connection[] { top, middle, null, inner }, GroupConnectionManager.SplitInGroupConnections(engine, "A\\B\\C\\D", true));
            Assert.Equal(new[] { "A", "", "B" }, GroupConnectionManager.SplitGroup("A\\\\B"));

            // Folder list: ordered by path; only folders holding a credential entry when asked.
            var groupService = new GroupConnectionService();
            var credential = new Connection { ConnectionType = ConnectionType.Credential, Group = "A\\B\\x" };
            engine.SetConnections(new[] { inner, session, middle, top, credential });
            Assert.Equal(new[] { top, middle, inner }, groupService.GetConnectionGroupList(engine, null));
            Assert.Equal(new[] { top, middle }, groupService.GetConnectionGroupList(engine, null, true));
            var added = Folder("A\\New");
            Assert.Equal(new[] { top, middle, inner, added }, groupService.GetAvailableGroups(engine.Connections, added));

            var service = new GroupConnectionTypeService();
            middle.GroupDetails.Host = "host";
            Assert.Equal("host", service.GetHostWithPort(middle));
            middle.GroupDetails.Port = 22;
            Assert.Equal("host:22", service.GetHostWithPort(middle));
            Assert.Null(service.GetHost(session));
        }

        [Fact]
        public void DataEntryCustomActionsAndTemplates()
        {
            var service = new DataEntryConnectionTypeService();
            Connection entry = service.CreateConnection(DataEntryConnectionType.Windows);
            Assert.Equal(ConnectionType.DataEntry, entry.ConnectionType);
            Assert.Equal(DataEntryConnectionType.Windows, entry.DataEntry.ConnectionTypes.Single().DataEntryConnectionType);
            Assert.Equal(service.Descriptors.Length, service.Templates.Length);

            var copy = new ConnectionCustomAction { Name = "Copy PIN", Value = "1234", CopyToClipboard = true };
            entry.DataEntry.CustomActions.Add(copy);
            entry.DataEntry.CustomActions.Add(new ConnectionCustomAction { Name = "Off", CopyToClipboard = true, Enabled = false });
            entry.DataEntry.CustomActions.Add(new ConnectionCustomAction { Name = "Other" });
            Assert.Equal(new[] { copy }, service.GetEnabledClipboardCustomAction(entry));
            Assert.Empty(service.GetEnabledClipboardCustomAction(new Connection { ConnectionType = ConnectionType.Group }));

            entry.DataEntry.Host = "db";
            entry.DataEntry.Port = 5432;
            Assert.Equal("db:5432", service.GetHostWithPort(entry));
            Assert.Equal(ConnectionDisplayMode.DockedInTheTab, service.GetDataEntryDisplayMode(ConnectionDisplayMode.Fullscreen));
        }

        [Fact]
        public void DocumentTypesAndContent()
        {
            var service = new DocumentTypeService();
            Assert.Equal(DocumentConnectionType.PDF, service.GetDocumentTypeFromExtension("Manual.PDF"));
            Assert.Equal(DocumentConnectionType.Placeholder, service.GetDocumentTypeFromExtension("file.unknown"));
            Assert.Equal(new[] { "*.md", "*.markdown" }, service.GetFilter(DocumentConnectionType.Markdown, null));

            var document = new Connection { ConnectionType = ConnectionType.Document };
            document.Document.DocumentType = DocumentConnectionType.ASCII;
            document.Document.FileName = "notes.txt";
            document.Document.Data = System.Text.Encoding.UTF8.GetBytes("hello");
            Assert.True(service.IsEditor(document));
            Assert.Equal("hello", service.ExportDocumentToText(document));
            Assert.Equal("aGVsbG8=", service.ExportDocumentToString(document));

            string path = service.PrepareDocument(document);
            try
            {
                Assert.Equal("hello", File.ReadAllText(path));
                Assert.Equal("notes.txt", Path.GetFileName(path));
                Assert.True(new FileInfo(path).IsReadOnly);
                service.SetReadOnlyStateOnOpen(document, path, OpenConnectionMode.Edit);
                Assert.False(new FileInfo(path).IsReadOnly);
            }
            finally
            {
                File.SetAttributes(path, FileAttributes.Normal);
                Directory.Delete(Path.GetDirectoryName(path), true);
            }

            // A linked document is its own file.
            document.Document.DocumentDataMode = DocumentDataMode.Linked;
            document.Document.FileName = "/nonexistent/file.txt";
            Assert.Equal("/nonexistent/file.txt", service.PrepareDocument(document));
            Assert.Null(service.ExportDocumentToBytes(document));
        }

        private static Connection Folder(string path)
        {
            return new Connection { Name = path.Split('\\').Last(), ConnectionType = ConnectionType.Group, Group = path };
        }
    }
}
