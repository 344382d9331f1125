using System.IO;
using System.Linq;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using OtpNet;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The private vault and private keys, keywords, advanced search and two-factor checks, each
    /// through its service. Each test uses a temporary configuration folder.
    /// </summary>
    public class VaultAndSearchTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "VaultAndSearchTests-" + Guid.NewGuid().ToString("N"));
        private readonly string previousFolder = OptionManager.ConfigurationFolder;

        public VaultAndSearchTests()
        {
            _ = Gui.UIService;
            OptionManager.ConfigurationFolder = folder;
            OptionManager.LoadOptions();
        }

        public void Dispose()
        {
            PrivateConnectionManager.PrivateDataSource = null;
            OptionManager.ConfigurationFolder = previousFolder;
            OptionManager.LoadOptions();
            ServiceContainer.Register<IUIService>(Gui.UIService);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        private static Connection Entry(string name, ConnectionType type, string group = null, string keywords = null, string user = null)
        {
            var c = new Connection { Name = name, ConnectionType = type, Group = group };
            c.MetaInformation.Keywords = keywords;
            c.Credentials.UserName = user;
            return c;
        }

        [Fact]
        public void PrivateVaultSavesReadsBackAndFindsByName()
        {
            var ui = ScriptedUIService.Install();
            IPrivateConnectionService service = new Daldevel.RemoteDesktopManager.Services.PrivateConnectionService();
            var owner = new XmlConnectionDataSource { Name = "Main", FileName = Path.Combine(folder, "main.xml") };

            Assert.True(service.IsSupported(owner));
            service.Refresh(owner);
            Assert.True(service.IsReady);
            Assert.Same(service.PrivateDataSource, service.GetPrivateDataSource(owner));
            Assert.StartsWith(Path.Combine(folder, "PrivateVault"), ((XmlConnectionDataSource)service.PrivateDataSource).FileName);
            Assert.False(service.IsSupported(service.PrivateDataSource));

            var web = Entry("Mail", ConnectionType.WebBrowser, "Web");
            var other = Entry("Mail", ConnectionType.Credential);
            var sub = Entry("Child", ConnectionType.WebBrowser);
            sub.ParentID = web.ID.ToString();
            foreach (var c in new[] { web, other, sub })
            {
                service.Engine.Save(c);
            }

            // A fresh load from the file gives the entries back, marked private, sub-connections apart.
            service.Engine.SetConnections(null);
            service.Refresh(owner);
            Assert.Equal(3, service.ConnectionWithSubConnections.Length);
            Assert.Equal(new[] { web.ID, other.ID }, service.Connections.Select(c => c.ID).OrderBy(i => i != web.ID));
            Assert.All(service.ConnectionWithSubConnections, c => Assert.True(c.IsPrivate));
            Assert.Same(service.PrivateDataSource, DataSourceManager.FromConnection(service.Connections[0]));

            // Search by name or path, limited to kinds; two matches ask the user.
            var search = new PrivateVaultSearchParameter { SearchString = "web\\mail", ConnectionTypes = new[] { ConnectionType.WebBrowser } };
            Assert.Equal(web.ID.ToString(), service.FindConnectionIDByName(search).GetConnectionID());
            Assert.Null(service.FindConnectionIDByName(new PrivateVaultSearchParameter { SearchString = "none" }).GetConnectionID());
            ui.Answers.Enqueue("mail");
            Assert.NotNull(service.FindConnectionIDByName(new PrivateVaultSearchParameter { SearchString = "Mail" }).GetConnectionID());
            Assert.Contains(ui.Shown, s => s.Contains("ShowTextFieldDialog"));

            // Content cache: the same content again reads as unchanged.
            service.SaveConnectionContent("<content/>");
            string id = service.GetPrivateConnectionCacheID();
            Assert.Equal("<content/>", service.LoadConnectionContent(id));
            Assert.Null(service.LoadConnectionContent(id, true));
            service.SaveConnectionContent("<changed/>");
            Assert.Equal("<changed/>", service.LoadConnectionContent(id, true));
        }

        [Fact]
        public void PrivateKeyIsResolvedFromLinkSearchOrOwnAndApplied()
        {
            ScriptedUIService.Install();
            IPrivateKeyService service = new PrivateKeyService();
            var owner = new XmlConnectionDataSource { Name = "Main", FileName = Path.Combine(folder, "main.xml") };
            PrivateConnectionManager.Refresh(owner);

            var key = Entry("My key", ConnectionType.Credential);
            key.Credentials.SetPrivateKey(new DataPrivateKey { PrivateKeyType = PrivateKeyType.Data, PrivateKeyData = "-----BEGIN KEY-----", PassPhrase = "secret" });
            PrivateConnectionManager.Engine.Save(key);

            var byLink = Entry("ssh", ConnectionType.SecureFileTransferProtocol);
            byLink.PrivateKeyConnectionID = key.ID.ToString();
            var bySearch = Entry("ssh2", ConnectionType.SecureFileTransferProtocol);
            bySearch.PrivateKeySearchString = "my key";

            DataPrivateKey resolved = service.ResolvePrivateKey(byLink);
            Assert.Equal(PrivateKeyType.Data, resolved.PrivateKeyType);
            Assert.Equal("-----BEGIN KEY-----", resolved.PrivateKeyData);
            Assert.Equal("secret", resolved.PassPhrase);

            service.ApplyPrivateKey(bySearch);
            Assert.Equal("-----BEGIN KEY-----", bySearch.Credentials.PrivateKeyData);
            Assert.Equal(bySearch.Credentials.PrivateKeyData, service.ResolvePrivateKey(bySearch).PrivateKeyData);

            // No key anywhere, or a link to an unknown entry: nothing resolved or applied.
            var none = Entry("plain", ConnectionType.SecureFileTransferProtocol);
            service.ApplyPrivateKey(none);
            Assert.Equal(PrivateKeyType.NoKey, none.Credentials.PrivateKeyType);
            Assert.Null(service.ResolvePrivateKey(new Connection { PrivateKeyConnectionID = Guid.NewGuid().ToString() }));
        }

        [Fact]
        public void KeywordsAreCountedAndSelectedFromEntries()
        {
            IKeywordsService service = new KeywordsService();
            Assert.Equal(new[] { "linux", "data center" }, service.GetKeywords("linux \"data center\" LINUX").Select(k => k.Name));
            Assert.Empty(service.GetKeywords(null));

            var entries = new[] { Entry("a", ConnectionType.Group, keywords: "prod linux"), Entry("b", ConnectionType.Group, keywords: "Linux \"data center\""), Entry("c", ConnectionType.Group) };
            var list = service.GetKeywords("prod new", entries);
            Assert.Equal(new[] { "data center", "linux", "new", "prod" }, list.Select(k => k.Name));
            Assert.Equal(2, list.Single(k => k.Name == "linux").Count);
            Assert.Equal(new[] { "new", "prod" }, list.Where(k => k.IsSelected).Select(k => k.Name));
            Assert.Equal(0, list.Single(k => k.Name == "new").Count);

            Assert.Equal(4, KeywordsManager.GetKeywords(null, entries, true, false).Count);
            Assert.Equal(new[] { "prod" }, KeywordsManager.GetKeywords("prod", entries, false, true).Select(k => k.Name));
        }

        [Fact]
        public void AdvancedSearchFindsEntriesByFieldAndKeepsSavedSearches()
        {
            IAdvancedSearchService service = new AdvancedSearchService();
            var engine = new XmlConnectionDataSource { Name = "Search", FileName = Path.Combine(folder, "search.xml") }.Engine;
            engine.SetConnections(new[]
            {
                Entry("web01", ConnectionType.RemoteDesktop, "Servers\\Web", "prod", "admin"),
                Entry("web02", ConnectionType.RemoteDesktop, "Servers\\Web", "test", "admin"),
                Entry("db01", ConnectionType.SecureFileTransferProtocol, "Servers\\Db", "prod", "root"),
            });
            var previous = EngineCurrencyManager.DataSourceEngine;
            EngineCurrencyManager.DataSourceEngine = engine;
            try
            {
                var search = new SearchItemParameters();
                search.Items.Add(new SearchItem { SearchItemType = SearchItemType.Keywords, Value = "PROD" });
                Assert.Equal(new[] { "web01", "db01" }, service.Search(search).Select(c => c.Name));
                search.Items.Add(new SearchItem { SearchItemType = SearchItemType.UserName, Value = "adm" });
                Assert.Equal(new[] { "web01" }, service.Search(search).Select(c => c.Name));
                search.Items.Add(new SearchItem { SearchItemType = SearchItemType.Group, Value = "db" });
                Assert.Empty(service.Search(search));
                Assert.Equal("Type", service.GetDescriptor(SearchItemType.ConnectionType).Name);
            }
            finally
            {
                EngineCurrencyManager.DataSourceEngine = previous;
            }

            // Saved searches: create, edit, export and import (same name replaced).
            var byName = new SearchItemParameters { Items = { new SearchItem { SearchItemType = SearchItemType.Name, Value = "web" } } };
            service.CreateSearchParameters(byName, "Web", "web servers");
            Assert.True(service.IsSearchParametersExists("web"));
            var edited = service.EditSavedSearch(byName, new SearchItemParameters(), "Web2", "edited");
            Assert.False(service.IsSearchParametersExists("Web"));
            string path = Path.Combine(folder, "searches.xml");
            service.ExportSearchParameters(path, new[] { edited });
            service.ImportSearchParameters(path);
            Assert.Single(OptionManager.Options.SavedSearchItemParameters.Where(s => s.Name == "Web2" && s.Description == "edited"));
        }

        [Fact]
        public void TwoFactorDescriptorsAndTotpValidation()
        {
            ITwoFactorService service = new TwoFactorService();
            Assert.Equal(3, service.Descriptors.Length);
            foreach (var d in service.Descriptors)
            {
                Assert.Same(d, service.Find(d.AuthenticationType));
                Assert.Same(d, service.FindByName(d.Name.ToUpperInvariant()));
            }
            Assert.Same(service.Find(TwoFactorAuthenticationType.GoogleAuthenticator), service.FindByName("GoogleAuthenticator"));
            Assert.Null(service.FindByName("unknown"));

            string key = Base32Encoding.ToString(KeyGeneration.GenerateRandomKey(20));
            var ds = new XmlConnectionDataSource { Name = "Main", FileName = Path.Combine(folder, "main.xml") };
            string good = new Totp(Base32Encoding.ToBytes(key)).ComputeTotp();
            var ui = ScriptedUIService.Install(good, good == "000000" ? "111111" : "000000");
            Assert.True(service.ValidateDataSourceMode(new TwoFactorInfo { Key = key }, ds));
            Assert.False(service.ValidateDataSourceMode(new TwoFactorInfo { Key = key }, ds));

            // Without info, the data source's own factor is checked; none at all passes unasked.
            Assert.True(service.ValidateDataSourceMode(null, ds));
            ds.Engine.DataSourceSettings.TwoFactor = new TwoFactorInfo { Key = key };
            ui.Answers.Enqueue(null);
            Assert.False(service.ValidateDataSourceMode(null, ds));
            Assert.Equal(3, ui.Shown.Count(s => s.Contains("ShowTextFieldDialog")));
        }
    }
}
