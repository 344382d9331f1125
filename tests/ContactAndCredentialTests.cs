using System.IO;
using System.Linq;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Xunit;
using CredentialInfo = global::RemoteDesktopManager.AddOn.CredentialInfo;

namespace Tests
{
    /// <summary>
    /// Contact types (registry, look-ups, names, the credential dialog) and credential resolution:
    /// an entry takes its credentials from a credential entry of the data source or of the private
    /// vault. Each test uses a temporary configuration folder and an XML data source.
    /// </summary>
    public class ContactAndCredentialTests : IDisposable
    {
        private const string Inherited = "1310CF82-6FAB-4B7A-9EEA-3E2E451CA2CF";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "ContactAndCredentialTests-" + Guid.NewGuid().ToString("N"));
        private readonly string previousFolder = OptionManager.ConfigurationFolder;
        private readonly XmlConnectionDataSource dataSource;
        private readonly PrivateVaultDataSource vault;

        public ContactAndCredentialTests()
        {
            _ = Gui.UIService;
            OptionManager.ConfigurationFolder = folder;
            OptionManager.LoadOptions();
            OptionManager.LoadSensitiveOptions();
            if (ServiceContainer.Resolve<IProfileService>() == null)
            {
                ServiceContainer.Register<IProfileService>(new ProfileService());
            }

            ScriptedUIService.Install();
            dataSource = new XmlConnectionDataSource { Name = "Local", FileName = Path.Combine(folder, "Local.xml") };
            OptionManager.OptionSensitive.DataSources = OptionManager.OptionSensitive.DataSources.Concat(new[] { dataSource }).ToArray();
            Assert.True(DataSourceManager.SelectDataSource(dataSource.ID));
            vault = new PrivateVaultDataSource { Name = "Vault", FileName = Path.Combine(folder, "Vault.xml") };
            vault.Logon();
            PrivateConnectionManager.PrivateDataSource = vault;
        }

        public void Dispose()
        {
            PrivateConnectionManager.PrivateDataSource = null;
            DataSourceManager.DataSource = null;
            OptionManager.ConfigurationFolder = previousFolder;
            OptionManager.LoadOptions();
            OptionManager.LoadSensitiveOptions();
            ServiceContainer.Register<IUIService>(Gui.UIService);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        private static Connection Credential(string name, string user, string password)
        {
            var c = new Connection { Name = name, ConnectionType = ConnectionType.Credential };
            c.Credentials.CredentialType = CredentialResolverConnectionType.Daldevel;
            c.Credentials.UserName = user;
            c.Credentials.Domain = "CORP";
            c.Credentials.Password = password;
            return c;
        }

        [Fact]
        public void ContactTypesAreFoundByTypeAndSubTypeAndNamed()
        {
            IContactTypeService service = new ContactTypeService();
            ContactTypeDescriptor[] all = service.Descriptors;
            Assert.Equal(ContactTypeManager.Descriptors.Length, all.Length);
            Assert.Equal(all.Length, all.Select(d => d.ConnectionType).Distinct().Count());
            foreach (ContactTypeDescriptor d in all)
            {
                Assert.Same(d, service.Find(d.ConnectionType, d.SubType));
            }

            // A null sub-type is an empty one; an unknown sub-type finds nothing.
            Assert.Same(all[0], service.Find(all[0].ConnectionType, ""));
            Assert.Null(service.Find(all[0].ConnectionType, "other"));
            Assert.Equal("ContactContact", service.GetTypeID(ContactConnectionType.Contact, "x"));
            Assert.Equal("TeamX", service.GetTypeID(ContactConnectionType.Team, "X"));

            // An entry's descriptor comes from its information part, for contact entries only.
            var contact = new Connection { Name = "$GROUP$ desk", Group = "Support", ConnectionType = ConnectionType.Contact };
            contact.MetaInformation.ContactType = ContactConnectionType.Supplier;
            Assert.Equal(ContactConnectionType.Supplier, ContactTypeManager.Find(contact).ConnectionType);
            Assert.Null(ContactTypeManager.Find(new Connection { ConnectionType = ConnectionType.Credential }));

            // Names: the expanded name of a contact of the data source or of the private vault;
            // empty for an unknown ID or an entry that is not a contact.
            ConnectionManager.SaveConnection(dataSource, contact);
            var privateContact = new Connection { Name = "Mine", ConnectionType = ConnectionType.Contact };
            vault.Engine.Save(privateContact);
            Assert.Equal("Support desk", service.FormatContactName(contact.ID.ToString()));
            Assert.Equal("Mine", service.FormatContactName(privateContact.ID.ToString().ToUpperInvariant()));
            Assert.Equal("", service.FormatContactName(Guid.NewGuid().ToString()));
            Assert.Equal("", service.FormatContactName(new Connection { Name = "x", ConnectionType = ConnectionType.Credential }));
            Assert.Equal("Support desk", ContactTypeManager.GetSoftwareContactName(new SoftwareContactItem { ContactID = contact.ID.ToString(), Name = "ignored" }));
            Assert.Equal("", ContactTypeManager.GetSoftwareContactName(new SoftwareContactItem { ContactID = Guid.NewGuid().ToString(), Name = "ignored" }));
            Assert.Equal("Plain", ContactTypeManager.GetSoftwareContactName(new SoftwareContactItem { Name = "Plain" }));
        }

        [Fact]
        public void ContactCredentialsAreEditedThroughTheDialog()
        {
            var ui = ScriptedUIService.Install(true);
            var info = new CredentialInfo { UserName = "bob", Password = "pw" };
            ContactTypeManager.EditContactCredentials(info, true);
            Assert.Equal("EditContactCredentials", ui.Shown[0]);
            Assert.Empty(ui.Answers);

            var contact = new Connection { ConnectionType = ConnectionType.Contact };
            contact.MetaInformation.ContactPassword = "contact-pw";
            Assert.Equal("contact-pw", ContactTypeManager.GetHostPassword(contact));
            Assert.Null(ContactTypeManager.GetHostPassword(null));
        }

        [Fact]
        public void EntriesTakeTheirCredentialsFromACredentialEntry()
        {
            Connection credential = Credential("Admin", "admin", "s3cret");
            var session = new Connection { Name = "Server", ConnectionType = ConnectionType.RemoteDesktop, Group = "Prod", Password = "own" };
            var folderEntry = new Connection { Name = "Prod", ConnectionType = ConnectionType.Group, Group = "Prod" };
            folderEntry.VPN.VPNCredentialConnectionID = credential.ID.ToString();
            session.VPN.VPNCredentialConnectionID = Inherited;
            foreach (Connection c in new[] { credential, session, folderEntry })
            {
                ConnectionManager.SaveConnection(dataSource, c);
            }

            // The entry's own password is kept as stored and read back in clear.
            var reread = new XmlConnectionDataSource { FileName = dataSource.FileName };
            reread.Logon();
            Connection read = reread.LoadConnections().Single(c => c.ID == session.ID);
            Assert.Equal("own", DataSourceManager.ResolvePassword(read.Password));
            Assert.Equal("s3cret", DataSourceManager.ResolvePassword(reread.LoadConnections().Single(c => c.ID == credential.ID).Credentials.Password));

            // By ID, into the entry's own credentials.
            Assert.Same(credential, CredentialTypeManager.PrepareCredentials(session, credential.ID.ToString(), CredentialRepositoryDestination.Default, null, CredentialResolveMode.Standard, null, null, null));
            Assert.Equal(("admin", "CORP", "s3cret"), (session.Credentials.UserName, session.Credentials.Domain, session.Credentials.Password));

            // The VPN's "inherited" ID takes the folder's credential entry.
            Assert.Same(credential, CredentialTypeManager.PrepareCredentials(session, session.VPN.VPNCredentialConnectionID, CredentialRepositoryDestination.VpnCredentialConnection, null));
            Assert.Equal(("admin", "s3cret"), (session.VPN.UserName, session.VPN.Password));

            // By name in the private vault; PasswordOnly leaves the user name.
            vault.Engine.Save(Credential("Personal", "me", "mine"));
            Assert.Equal("Personal", CredentialTypeManager.PrepareCredentials(session, null, CredentialRepositoryDestination.Default, "personal", CredentialResolveMode.PasswordOnly)?.Name);
            Assert.Equal(("admin", "mine"), (session.Credentials.UserName, session.Credentials.Password));

            // An ID of an entry that is not a credential, or of none, changes nothing.
            Assert.Null(CredentialTypeManager.PrepareCredentials(session, folderEntry.ID.ToString(), CredentialRepositoryDestination.Default, null));
            Assert.Null(CredentialTypeManager.PrepareCredentials(session, Guid.NewGuid().ToString(), CredentialRepositoryDestination.Default, "unknown"));
            Assert.Null(CredentialTypeManager.PrepareCredentials(null, credential.ID.ToString(), CredentialRepositoryDestination.Default, null));
            Assert.Equal(("admin", "mine"), (session.Credentials.UserName, session.Credentials.Password));
        }
    }
}
