using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The password vaults: 1Password (local vault and sign-in), Zoho Vault and LastPass against the local store
    /// file; TeamPass, Password Manager Pro and CyberArk AIM against a loopback HTTP server.
    /// </summary>
    public class VaultTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "VaultTests-" + Guid.NewGuid().ToString("N"));

        public VaultTests()
        {
            _ = Gui.UIService;
            Directory.CreateDirectory(folder);
            PasswordManagerAccess.LocalStore.FileName = Path.Combine(folder, "store.json");
            File.WriteAllText(PasswordManagerAccess.LocalStore.FileName, @"{
 ""OnePassword"": [ { ""Domain"": ""my.1password.eu"", ""Username"": ""ann@example.org"", ""Password"": ""pw1"", ""AccountKey"": ""A3-KEY"", ""Token"": ""ops_token"", ""GoogleAuthCode"": ""123456"",
                     ""Vaults"": [ { ""Id"": ""v1"", ""Name"": ""Private"" }, { ""Id"": ""v2"", ""Name"": ""Shared"" } ] } ],
 ""ZohoVault"": [ { ""Username"": ""bob"", ""Password"": ""pw2"", ""Passphrase"": ""phrase"", ""GoogleAuthCode"": ""654321"",
                    ""Accounts"": [ { ""Id"": ""Z1"", ""Name"": ""Router"", ""Username"": ""admin"", ""Password"": ""r0uter"" } ] } ],
 ""LastPass"": [ { ""Username"": ""carl"", ""Password"": ""pw3"",
                   ""Accounts"": [ { ""Id"": ""L1"", ""Name"": ""Mail"", ""Username"": ""carl@mail"", ""Password"": ""m4il"" }, { ""Id"": ""L2"", ""Name"": ""Bank"", ""Username"": ""c123"", ""Password"": ""b4nk"" } ] } ]
}");
            OptionManager.OptionExtension.OnePasswordWebRememberMeList.Clear();
        }

        public void Dispose()
        {
            ServiceContainer.Register<IUIService>(Gui.UIService);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void OnePasswordLocalVaultRefusesWrongPasswordAndReadsTheChosenItem()
        {
            string vault = Path.Combine(folder, "vault.json");
            File.WriteAllText(vault, @"{ ""Password"": ""master"", ""Items"": [ { ""Uuid"": ""U1"", ""Title"": ""Server"", ""Username"": ""root"", ""Password"": ""s3cret"" } ] }");
            IOnePasswordService service = new OnePasswordService();

            Assert.Null(service.GetKeyChain(new CredentialsConnection { OnePasswordDatabase = vault, OnePasswordDatabasePassword = "wrong" }));

            var ui = ScriptedUIService.Install(new SelectOnePasswordEntryResult { UuId = "u1" });
            var item = service.SelectOnePasswordEntry(new CredentialsConnection { OnePasswordDatabase = vault, OnePasswordDatabasePassword = "master" });
            Assert.Equal("root", item.Username);
            Assert.Equal("s3cret", item.Password);

            // Prompted: a wrong passphrase is not kept, so the next call asks again.
            var prompted = new CredentialsConnection { OnePasswordDatabase = vault, OnePasswordAlwaysPromptForPassword = true };
            ui = ScriptedUIService.Install(new OnePasswordLoginResult { Passphrase = "wrong" }, new OnePasswordLoginResult { Passphrase = "master" });
            Assert.Null(service.GetKeyChain(prompted));
            Assert.NotNull(service.GetKeyChain(prompted));
            Assert.NotNull(service.GetKeyChain(prompted));
            Assert.Equal(2, ui.Shown.Count(s => s == "ShowOnePasswordLogin"));
        }

        [Fact]
        public void OnePasswordSignInMapsRegionsAndRemembersTheDevice()
        {
            IOnePasswordService service = new OnePasswordService();
            var ui = ScriptedUIService.Install(new PasswordManagementTwoFactorResult { Result = "123456", Remember = true });

            Assert.Null(service.Initialize("ann@example.org", "bad", "A3-KEY", "dev1", OnePasswordWebEndpoint.AccountsOnePasswordEu, OnePasswordLoginMethod.SignInWithDevice));
            // The account lives on the European server: the enterprise (.com) endpoint does not reach it.
            Assert.Null(service.Initialize("ann@example.org", "pw1", "A3-KEY", "dev1", OnePasswordWebEndpoint.Ent1PasswordCom, OnePasswordLoginMethod.SignInWithDevice));
            Assert.NotNull(service.Initialize("ann@example.org", "pw1", "A3-KEY", "dev1", OnePasswordWebEndpoint.AccountsOnePasswordEu, OnePasswordLoginMethod.SignInWithDevice));
            Assert.Equal(new[] { "Private", "Shared" }, service.Vaults.Select(v => v.Name));
            Assert.Single(OptionManager.OptionExtension.OnePasswordWebRememberMeList);

            // The remembered device signs in again without the code, also through the URL overload.
            ui = ScriptedUIService.Install();
            Assert.NotNull(service.Initialize("ann@example.org", "pw1", "A3-KEY", "dev1", "https://my.1password.eu/", OnePasswordLoginMethod.SignInWithDevice));
            Assert.DoesNotContain("ShowPasswordManagementTwoFactorLogin", ui.Shown);

            // Another device is asked; a cancelled prompt refuses the sign-in.
            ui = ScriptedUIService.Install(new PasswordManagementTwoFactorResult { Canceled = true });
            Assert.Null(service.Initialize("ann@example.org", "pw1", "A3-KEY", "dev2", OnePasswordWebEndpoint.AccountsOnePasswordEu, OnePasswordLoginMethod.SignInWithDevice));
            Assert.Contains("ShowPasswordManagementTwoFactorLogin", ui.Shown);

            Assert.NotNull(service.Initialize(null, "ops_token", null, null, OnePasswordWebEndpoint.MyOnePasswordCom, OnePasswordLoginMethod.ServiceAccount));
        }

        [Fact]
        public void ZohoVaultSignsInWithSecondFactorAndFindsAccounts()
        {
            var ui = ScriptedUIService.Install("000000", "654321");
            Assert.False(ZohoVaultManager.InitializeVault("bob", "wrong", "phrase"));
            Assert.False(ZohoVaultManager.InitializeVault("bob", "pw2", "phrase"));
            Assert.Contains("ShowErrorMessage", ui.Shown);
            Assert.True(ZohoVaultManager.InitializeVault("bob", "pw2", "phrase"));

            Assert.Single(ZohoVaultManager.GetAccounts());
            var account = ZohoVaultManager.GetAccount("z1");
            Assert.Equal("admin", account.Username);
            Assert.Equal("r0uter", account.Password);
            Assert.Null(ZohoVaultManager.GetAccount("Z9"));
        }

        [Fact]
        public void LastPassSignsInListsAndPicksAnAccount()
        {
            ILastPassService service = new LastPassService();
            ScriptedUIService.Install();
            service.Init(new CredentialsConnection { UserName = "carl", Password = "wrong" });
            Assert.False(service.IsInitialized);
            Assert.Empty(service.AccountList());

            var credentials = new CredentialsConnection { UserName = "carl", Password = "pw3" };
            service.Init(credentials);
            Assert.True(service.IsInitialized);
            var accounts = service.AccountList().ToArray();
            Assert.Equal(new[] { "Mail", "Bank" }, accounts.Select(a => a.Name));

            ScriptedUIService.Install(accounts[1]);
            var chosen = service.SelectLastPassEntry(credentials);
            Assert.True(service.TryGetItem(chosen.Id, out var account));
            Assert.Equal("c123", account.Username);
            Assert.Equal("b4nk", account.Password);
            Assert.False(service.TryGetItem("L9", out _));
        }

        [Fact]
        public void TeamPassPMProAndCyberArkReadFromTheirServers()
        {
            using (var server = new LoopbackServer())
            {
                server.Answers["/api/index.php/read/items/7"] = (200, @"[ { ""login"": ""tp-user"", ""password"": ""tp-pass"" } ]");
                server.Answers["/restapi/json/v1/resources/getResourceIdAccountId"] = (200, @"{ ""operation"": { ""result"": { ""status"": ""Success"" }, ""Details"": { ""RESOURCEID"": ""11"", ""ACCOUNTID"": ""22"" } } }");
                server.Answers["/restapi/json/v1/resources/11/accounts/22/password"] = (200, @"{ ""operation"": { ""result"": { ""status"": ""Success"" }, ""Details"": { ""PASSWORD"": ""pm-pass"" } } }");
                server.Answers["/AIMWebService/api/Accounts"] = (200, @"{ ""Content"": ""ca-pass"", ""UserName"": ""ca-user"", ""Address"": ""db01"" }");

                var item = new TeamPassService().GetItem(server.Url, "key1", "7");
                Assert.Equal("tp-user", item[0, 0]);
                Assert.Equal("tp-pass", item[0, 1]);
                Assert.Contains("apikey=key1", server.Requests.Last());

                // The entry names a token kept on this computer.
                OptionManager.OptionExtension.PMProLocalTokens.Add(new PMProToken { ID = "T1", Name = "mine", Token = Daldevel.RemoteDesktopManager.Utils.ObfuscationUtils.Obfuscate("tok-9", "PMProLocalToken") });
                IPMProService pmpro = new PMProService();
                var entry = new CredentialsConnection { PMProUrl = server.Url, PMProAuthToken = "T1", PMProResourceName = "web", PMProAccountName = "admin" };
                Assert.Equal("admin", pmpro.GetAccountName(entry));
                Assert.Equal("pm-pass", pmpro.GetPassword(entry));
                Assert.Contains("RESOURCENAME=web&ACCOUNTNAME=admin", server.Requests[1]);
                Assert.All(server.Tokens.Skip(1), t => Assert.Equal("tok-9", t));
                OptionManager.OptionExtension.PMProLocalTokens.Clear();

                ICyberArkAimService cyberArk = new CyberArkAimService();
                var password = cyberArk.GetPassword(new CyberArkAimParameter { Url = server.Url, AppID = "RDM", Safe = "Main", ObjectName = "db" });
                Assert.Equal("ca-user", password.UserName);
                Assert.Equal("ca-pass", password.Password);

                server.Answers["/AIMWebService/api/Accounts"] = (404, @"{ ""ErrorCode"": ""APPAP004E"", ""ErrorMsg"": ""Password object matching query not found"" }");
                var error = Assert.Throws<InvalidOperationException>(() => cyberArk.GetPassword(new CyberArkAimParameter { Url = server.Url, AppID = "RDM", Safe = "Main", ObjectName = "none" }));
                Assert.Contains("not found", error.Message);
            }
        }
    }
}
