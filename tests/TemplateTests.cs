using System.IO;
using System.Linq;
using System.Reflection;
using Core;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Connectors.Results;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.RemoteDesktopManager.Services.Security;
using TemplateService = Daldevel.RemoteDesktopManager.Services.TemplateService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Templates (shared, local, default type templates, personal credential files, mandatory
    /// fields) and a synchronizer run applied by SyncTypeManager. Each test uses a temporary
    /// configuration folder and an XML data source in it.
    /// </summary>
    public class TemplateTests : DataSourceTestBase
    {
        public TemplateTests() : base(new EnterpriseXmlDataSource())
        {
        }

        public override void Dispose()
        {
            DataSourceManager.DataSource = null;
            UnsafeAdvancedEncryptionManager.Masterkey = null;
            base.Dispose();
        }

        [Fact]
        public void SavedTemplatesAreListedByTypeAndFoundByID()
        {
            ITemplateService service = new TemplateService();
            var shared = new Connection { Name = "srv", TemplateName = "SSH shared", ConnectionType = ConnectionType.Ssh };
            var local = new Connection { Name = "web", TemplateName = "Web local", ConnectionType = ConnectionType.WebBrowser, LocalTemplate = true };
            TemplateManager.SaveTemplate(shared);
            TemplateManager.SaveTemplate(local);

            Assert.True(shared.SharedTemplate);
            Assert.Equal(new[] { shared.ID }, service.SharedTemplates.Select(t => t.ID));
            Assert.Equal(new[] { local.ID }, service.LocalTemplates.Select(t => t.ID));
            Assert.Same(local, service.FindTemplate(local.ID.ToString()));
            Assert.Equal(shared.ID, service.FindTemplate(shared.ID.ToString()).ID);
            Assert.Equal(shared.ID, service.FindTemplateByName("SSH shared").ID);

            // The shared template comes back from the data source file after a reload.
            dataSource.Engine.Load();
            Assert.Equal(shared.ID, TemplateManager.FindSharedTemplate(shared.ID).ID);

            // Add-entry templates are the shared ones of the mask's type.
            Assert.Equal(new[] { shared.ID }, TemplateManager.GetAddTemplates(new Connection { ConnectionType = ConnectionType.Ssh }).Select(t => t.ID));
            Assert.Empty(TemplateManager.GetAddTemplates(new Connection { ConnectionType = ConnectionType.WebBrowser }));

            // Saving a local template again replaces it.
            local.Name = "web2";
            TemplateManager.SaveTemplate(local);
            Assert.Equal("web2", Assert.Single(service.LocalTemplates).Name);
        }

        [Fact]
        public void EntryFromTemplateAndTemplateMergedIntoEntry()
        {
            var template = new Connection { Name = "tpl", TemplateName = "RDP", ConnectionType = ConnectionType.RDPConfigured, Host = "$HOST$.corp", HostPort = 3390 };
            template.Template.PortSource = TemplatePortSource.Template;
            template.MetaInformation.PasswordHistory = new[] { new PasswordHistory { Password = "old" } };
            TemplateManager.SaveTemplate(template);

            Connection entry = new TemplateService().CreateFromTemplate(template.ID.ToString());
            Assert.NotEqual(template.ID, entry.ID);
            Assert.Equal(template.ID.ToString(), entry.TemplateSourceID);
            Assert.False(entry.IsTemplate);
            Assert.Null(entry.MetaInformation.PasswordHistory);
            Assert.Equal(dataSource.Engine.RepositoryID, entry.RepositoryID);
            Assert.Equal("$HOST$.corp", TemplateManager.FindTemplate(template.ID.ToString()).Host);

            // Unknown IDs give null, or a new entry of the default type when empty is refused.
            Assert.Null(TemplateManager.CreateFromTemplate(Guid.NewGuid().ToString()));
            Assert.Equal(ConnectionType.Ssh, TemplateManager.CreateFromTemplate(Guid.NewGuid().ToString(), false, ConnectionType.Ssh).ConnectionType);

            // Merging: the template's host variable takes the entry's host, the template's port
            // is kept, and the result carries the entry's identity.
            var existing = new Connection { Name = "server1", ConnectionType = ConnectionType.RDPConfigured, Host = "srv1", HostUserName = "bob", Group = "Servers" };
            Connection merged = TemplateManager.FindTemplate(template.ID.ToString()).Copy();
            TemplateManager.ApplySpecificSettingsToTemplate(merged, existing);
            Assert.Equal(existing.ID, merged.ID);
            Assert.Equal("server1", merged.Name);
            Assert.Equal("srv1.corp:3390", merged.HostFull);
            Assert.Equal(3390, merged.HostPort);
            Assert.Equal("bob", merged.HostUserName);
            Assert.Equal("Servers", merged.Group);
            Assert.False(merged.IsTemplate);
        }

        [Fact]
        public void DefaultTypeTemplateIsSavedLoadedAndUsedForNewEntries()
        {
            string typeId = ConnectionTypeManager.GetTypeID(ConnectionType.WebBrowser, null);
            Assert.False(TemplateManager.HasDefaultTypeTemplate(typeId, null));

            // Without a saved file the type's fresh entry is the template.
            Connection fresh = TemplateManager.CreateDefaultTypeTemplate(typeId, null, false, "Group1");
            Assert.Equal(ConnectionType.WebBrowser, fresh.ConnectionType);
            Assert.Equal("Group1", fresh.Group);
            Assert.Null(TemplateManager.CreateDefaultTypeTemplate(typeId, null, true, null));

            // The editor (scripted) keeps the template: its .rdt file is written and from then on
            // every load gives that saved template, while new entries get their own ID.
            var ui = ScriptedUIService.Install(new ConnectionEditorResult { Edited = true });
            Assert.True(TemplateManager.EditDefaultTypeTemplate(typeId, null));
            Assert.Contains(nameof(IUIService.ShowConnectionEditor), ui.Shown);
            Assert.True(TemplateManager.HasDefaultTypeTemplate(typeId, null));
            Assert.True(File.Exists(Path.Combine(FileManager.DefaultTypeTemplateDirectory, typeId + ".rdt")));

            Connection saved = TemplateManager.CreateDefaultTypeTemplate(typeId, null, true, "Group2");
            Assert.Equal(ConnectionType.WebBrowser, saved.ConnectionType);
            Assert.Equal(saved.ID, TemplateManager.CreateDefaultTypeTemplate(typeId, null, false, null).ID);
            Assert.NotEqual(fresh.ID, saved.ID);

            Connection created = ConnectionManager.CreateConnectionInstance(ConnectionType.WebBrowser, true, true);
            Assert.Equal(ConnectionType.WebBrowser, created.ConnectionType);
            Assert.NotEqual(saved.ID, created.ID);
            Assert.Equal(string.Empty, created.TemplateName);

            // A cancelled editor saves nothing.
            ScriptedUIService.Install(new ConnectionEditorResult { Edited = false });
            Assert.False(TemplateManager.EditDefaultTypeTemplate(typeId, null));

            TemplateManager.ResetDefaultTypeTemplate(typeId);
            Assert.False(TemplateManager.HasDefaultTypeTemplate(typeId, null));
        }

        [Fact]
        public void PersonalCredentialFilesAreWrittenReadAndRekeyed()
        {
            byte[] oldKey = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
            byte[] newKey = Enumerable.Range(50, 32).Select(i => (byte)i).ToArray();
            UnsafeAdvancedEncryptionManager.Masterkey = oldKey;
            OptionManager.Options.ApplicationPasswordEncrypt = true;

            // No file: a disabled default credential entry, or null when allowed.
            Assert.Null(TemplateManager.CreateMyPersonalCredentials(true));
            Assert.Equal(SecurityRoleOverride.Disabled, TemplateManager.CreateMyPersonalCredentials().Security.RoleOverride);

            var credential = new Connection { ConnectionType = ConnectionType.Credential, Name = "mine" };
            credential.Credentials.UserName = "alice";
            TemplateManager.SaveMyPersonalCredentialTypeTemplate(credential);
            Assert.Equal("alice", TemplateManager.CreateMyPersonalCredentials().Credentials.UserName);

            TemplateManager.RekeyMyPersonnalFiles(oldKey, newKey);
            UnsafeAdvancedEncryptionManager.Masterkey = newKey;
            Connection reread = TemplateManager.CreateMyPersonalCredentials();
            Assert.Equal("alice", reread.Credentials.UserName);
            Assert.Equal(BusinessResources.CredentialSourceMode_MyDefault, reread.Name);

            // With the old key the file no longer reads.
            UnsafeAdvancedEncryptionManager.Masterkey = oldKey;
            Assert.Null(TemplateManager.CreateMyPersonalCredentials(true));
        }

        [Fact]
        public void MandatoryFieldRulesRefuseWithTheirMessage()
        {
            var ui = ScriptedUIService.Install();
            var host = new MandatoryPropertyEntity { Property = MandatoryProperty.Host };
            var user = new MandatoryPropertyEntity { Property = MandatoryProperty.UserName, LengthMode = MandatoryPropertyLengthMode.Range, MinimumLength = 3, MaximumLength = 5 };
            var exactly = new MandatoryPropertyEntity { Property = MandatoryProperty.Password, LengthMode = MandatoryPropertyLengthMode.Exactly, MinimumLength = 4 };

            Assert.False(TemplateManager.VerifyMandatoryProperty(host, ""));
            Assert.False(TemplateManager.VerifyMandatoryProperty(user, "ab"));
            Assert.False(TemplateManager.VerifyMandatoryProperty(exactly, "abc"));
            Assert.Equal(3, ui.Shown.Count(s => s == nameof(IUIService.ShowErrorMessage)));

            ui.Shown.Clear();
            Assert.True(TemplateManager.VerifyMandatoryProperty(host, "srv1"));
            Assert.True(TemplateManager.VerifyMandatoryProperty(user, "abcd"));
            Assert.True(TemplateManager.VerifyMandatoryProperty(exactly, "abcd"));
            Assert.Empty(ui.Shown);
        }

        [Fact]
        public void SynchronizerResultIsAppliedToTheDataSource()
        {
            var ui = ScriptedUIService.Install();
            var kept = new Connection { Name = "kept", ConnectionType = ConnectionType.Ssh, Group = "A" };
            var gone = new Connection { Name = "gone", ConnectionType = ConnectionType.Ssh };
            var moved = new Connection { Name = "moved", ConnectionType = ConnectionType.Ssh, Group = "A;B" };
            var braced = new Connection { Name = "web {prod}", ConnectionType = ConnectionType.Ssh, Group = "C" };
            foreach (var c in new[] { kept, gone, moved, braced })
            {
                dataSource.Engine.Save(c);
            }

            var sync = new Connection { Name = "sync", ConnectionType = ConnectionType.Sync };
            sync.Sync.SyncType = SyncConnectionType.CCMExec;
            sync.Sync.ConnectionSubType = "TemplateTests";
            sync.Sync.EntryMismatchDestinationGroup = "Old";
            dataSource.Engine.Save(sync);

            var descriptor = new TestSyncDescriptor(action =>
            {
                action.NewConnections.Add(new Connection { Name = "new", ConnectionType = ConnectionType.Ssh });
                kept.Host = "updated";
                action.UpdatedConnections.Add(kept);
                action.DeletedConnections.Add(gone);
                action.MovedConnections.Add(braced);
                action.MovedConnections.Add(moved);
            });
            var descriptors = (List<SyncTypeDescriptor>)typeof(SyncTypeManager).GetField("descriptors", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            descriptors.Add(descriptor);
            try
            {
                SyncTypeManager.Synchronize(sync);
                Assert.True(SpinWait.SpinUntil(() => ui.Shown.Contains(nameof(IUIService.ShowSyncResult)), 10000));
            }
            finally
            {
                descriptors.Remove(descriptor);
            }

            Assert.Equal(1, descriptor.Runs);
            dataSource.Engine.Load();
            string[] names = dataSource.Engine.Connections.Select(c => c.Name).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "kept", "moved", "new", "sync", "web {prod}" }, names);
            Assert.Equal("updated", dataSource.Engine.FindByName("kept").Host);
            Assert.Equal(@"Old\A;Old\B", dataSource.Engine.FindByName("moved").Group);
            Assert.NotNull(SyncTypeManager.GetLastSynchronizationDate(sync.ID));

            // A result for another repository is dropped.
            var foreign = new SyncConnectionResult(TaskResult.Started, ConnectionManager.DataSourceID, Guid.NewGuid().ToString());
            foreign.AddAction(new SyncConnectionAction(sync) { });
            foreign.Actions[0].NewConnections.Add(new Connection { Name = "foreign" });
            foreign.Complete(TaskResult.Completed);
            Assert.Null(SyncTypeManager.ProcessResult(dataSource.Engine, foreign));
            Assert.Null(dataSource.Engine.FindByName("foreign"));
        }

        /// <summary>
        /// A synchronizer that fills one action of the result through the given callback.
        /// </summary>
        private class TestSyncDescriptor : SyncTypeDescriptor
        {
            private readonly Action<SyncConnectionAction> fill;

            public TestSyncDescriptor(Action<SyncConnectionAction> fill)
            {
                this.fill = fill;
            }

            public int Runs { get; private set; }

            public override SyncConnectionType ConnectionType => SyncConnectionType.CCMExec;

            public override string SubType => "TemplateTests";

            public override string Name => "Test";

            public override string SvgName => "Sync";

            public override void Sync(SyncConnectionResult result, Connection connection)
            {
                Runs++;
                var action = new SyncConnectionAction(connection);
                fill(action);
                result.AddAction(action);
                result.Complete(TaskResult.Completed);
            }
        }
    }
}
