using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using RemoteDesktopManager.AddOn;
using Xunit;

namespace Tests
{
    /// <summary>
    /// VPNs opened and closed through their client programs (stand-ins first on PATH that record
    /// their arguments and input), shared groups, auto-close, inheritance; add-on credentials and
    /// the AnyDesk and NoMachine launches.
    /// </summary>
    public class VpnAndAddOnTests
    {
        private static readonly string StubsDir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(VpnAndAddOnTests).Assembly.Location), "../../../stubs"));

        /// <summary>
        /// A temp folder put first on PATH (then stubs/) holding recording "openconnect", "openvpn",
        /// "openfortivpn", "custom-client" (they stay up until ended) and "wg-quick" (it returns at
        /// once); each logs to its own file in the folder.
        /// </summary>
        private static string PrepareClients()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vpn-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "openconnect", "openvpn", "openfortivpn", "custom-client" })
            {
                string file = Path.Combine(dir, name);
                File.WriteAllText(file, "#!/bin/sh\nlog=\"$(dirname \"$0\")/" + name + ".log\"\ntrap 'echo terminated >> \"$log\"; exit 0' TERM\n{ for a in \"$@\"; do echo \"arg:$a\"; done; if [ -p /dev/stdin ]; then timeout 2 cat | sed 's/^/stdin:/'; fi; echo end; } >> \"$log\"\nwhile :; do sleep 1 & wait $!; done\n");
                Process.Start("chmod", "+x " + file).WaitForExit();
            }
            string wg = Path.Combine(dir, "wg-quick");
            File.WriteAllText(wg, "#!/bin/sh\n{ for a in \"$@\"; do echo \"arg:$a\"; done; echo end; } >> \"$(dirname \"$0\")/wg-quick.log\"\n");
            Process.Start("chmod", "+x " + wg).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            if (!path.Contains(StubsDir))
            {
                path = StubsDir + ":" + path;
            }
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            Environment.SetEnvironmentVariable("STUB_LOG", Path.Combine(dir, "stub.log"));
            return dir;
        }

        private static string[] Log(string file) => File.Exists(file) ? File.ReadAllLines(file) : new string[0];

        private static Connection Entry(VPNApplication application, string groupName = null)
        {
            var entry = new Connection { Name = "Server " + application, Host = "10.0.0.5" };
            entry.VPN = new VPNConnection { Application = application, Mode = VPNMode.DefaultInternet, Host = "vpn.example.com", UserName = "bob", Domain = "CORP", Password = "s3cret", VPNGroupName = groupName };
            return entry;
        }

        [Fact]
        public void EachSupportedKindStartsItsClientAndEndsItOnClose()
        {
            ScriptedUIService.Install();
            string dir = PrepareClients();
            Assert.Equal(21, VPNManager.Descriptors.Count(d => !(d is AddOnVPNTypeDescriptor)));
            Assert.True(VPNManager.IsSupported(VPNApplication.Cisco, null));
            Assert.True(VPNManager.IsSupported(VPNApplication.SonicWall, ""));
            Assert.False(VPNManager.IsSupported(VPNApplication.Microsoft, null));
            Assert.Null(VPNManager.OpenVPN(Entry(VPNApplication.Microsoft)));

            var openVpn = Entry(VPNApplication.OpenVPN);
            openVpn.VPN.ConfigurationFile = "/etc/vpn/office.ovpn";
            var custom = Entry(VPNApplication.Custom);
            custom.VPN.CustomCommand = "custom-client --config 'my office.conf'";
            var cases = new (Connection Entry, string Log, string[] Expected)[]
            {
                (Entry(VPNApplication.Cisco), Path.Combine(dir, "openconnect.log"), new[] { "arg:--protocol=anyconnect", "arg:--user=bob", "arg:--authgroup=CORP", "arg:--passwd-on-stdin", "arg:vpn.example.com", "stdin:s3cret", "end" }),
                (Entry(VPNApplication.F5), Path.Combine(dir, "openconnect.log"), new[] { "arg:--protocol=f5", "arg:--user=bob", "arg:--authgroup=CORP", "arg:--passwd-on-stdin", "arg:vpn.example.com", "stdin:s3cret", "end" }),
                (Entry(VPNApplication.PulseSecure), Path.Combine(dir, "openconnect.log"), new[] { "arg:--protocol=pulse", "arg:--user=bob", "arg:--authgroup=CORP", "arg:--passwd-on-stdin", "arg:vpn.example.com", "stdin:s3cret", "end" }),
                (openVpn, Path.Combine(dir, "openvpn.log"), new[] { "arg:--config", "arg:/etc/vpn/office.ovpn", "arg:--remote", "arg:vpn.example.com", "arg:--auth-user-pass", "stdin:bob", "stdin:s3cret", "end" }),
                (Entry(VPNApplication.FortiClient), Path.Combine(dir, "openfortivpn.log"), new[] { "arg:vpn.example.com", "arg:-u", "arg:bob", "stdin:s3cret", "end" }),
                (Entry(VPNApplication.SonicWall), Path.Combine(dir, "stub.log"), new[] { "netExtender", "arg:--username=bob", "arg:--domain=CORP", "arg:vpn.example.com", "stdin:s3cret", "end" }),
                (custom, Path.Combine(dir, "custom-client.log"), new[] { "arg:--config", "arg:my office.conf", "end" }),
            };
            foreach (var (entry, log, expected) in cases)
            {
                File.Delete(log);
                VpnResult result = VPNManager.OpenVPN(entry);
                Assert.True(result.Opened);
                Assert.Same(entry, result.VPNConnection);
                Assert.True(Gui.WaitFor(() => Log(log).Contains("end")));
                Assert.Equal(expected, Log(log));
                Assert.True(VPNManager.IsOpened(entry));
                Assert.Contains(VPNManager.GetOpenedConnections(), o => o.ConnectionID == entry.ID);

                Assert.True(VPNManager.CloseVPN(entry));
                Assert.Equal("terminated", Log(log).Last());
                Assert.False(VPNManager.IsOpened(entry));
                Assert.False(VPNManager.CloseVPN(entry));
            }

            // WireGuard: wg-quick up on the configuration file, wg-quick down on close.
            string wgLog = Path.Combine(dir, "wg-quick.log");
            var wireGuard = Entry(VPNApplication.WireGuard);
            wireGuard.VPN.ConfigurationFile = "/etc/wireguard/wg office.conf";
            Assert.True(VPNManager.OpenVPN(wireGuard).Opened);
            Assert.Equal(new[] { "arg:up", "arg:/etc/wireguard/wg office.conf", "end" }, Log(wgLog));
            Assert.True(VPNManager.IsOpened(wireGuard));
            Assert.Contains(VPNManager.GetOpenedConnections(), o => o.ConnectionID == wireGuard.ID);
            Assert.True(VPNManager.CloseVPN(wireGuard));
            Assert.Equal(new[] { "arg:down", "arg:/etc/wireguard/wg office.conf", "end" }, Log(wgLog).Skip(3));
            Assert.False(VPNManager.IsOpened(wireGuard));
            Assert.False(VPNManager.CloseVPN(wireGuard));

            // A client that ends at once did not open the VPN.
            custom.VPN.CustomCommand = "exit 3";
            Assert.False(VPNManager.OpenVPN(custom).Opened);
        }

        [Fact]
        public void SharedGroupIsCountedAndClosedByItsLastUser()
        {
            ScriptedUIService.Install();
            string dir = PrepareClients();
            string log = Path.Combine(dir, "custom-client.log");
            var first = Entry(VPNApplication.Custom, "Office VPN");
            var second = Entry(VPNApplication.Custom, "Office VPN");
            first.VPN.CustomCommand = second.VPN.CustomCommand = "custom-client shared";
            Assert.Null(VPNManager.AddVPNGroupInfoAfterPing(second));

            VpnResult result = VPNManager.OpenVPN(first);
            Assert.Same(result, VPNManager.AddVPNGroupInfoAfterPing(second));
            Assert.Equal(new[] { "Office VPN" }, VPNManager.GetAllVPNGroupName(new[] { first, second, Entry(VPNApplication.Custom) }));

            Assert.True(VPNManager.CloseVPN(first));
            Assert.True(VPNManager.IsOpened(second));
            Assert.DoesNotContain("terminated", Log(log));
            Assert.True(VPNManager.CloseVPN(second));
            Assert.True(Gui.WaitFor(() => Log(log).LastOrDefault() == "terminated"));
            Assert.False(VPNManager.IsOpened(first));
        }

        [Fact]
        public void AutoClosePromptsAfterItsDelay()
        {
            var ui = ScriptedUIService.Install(DialogResult.None, DialogResult.OK);
            string dir = PrepareClients();
            string log = Path.Combine(dir, "custom-client.log");
            var entry = Entry(VPNApplication.Custom);
            entry.VPN.CustomCommand = "custom-client";
            entry.VPN.CloseConnectionAfterTime = 1;
            Assert.True(VPNManager.OpenVPN(entry).Opened);

            // The timer ticks once a minute; the test makes its minute 100 ms.
            var list = (System.Collections.IList)typeof(VPNManager).GetField("vpnAutoCloseTimerInfoList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            object info = list.Cast<object>().Single(i => ((Connection)i.GetType().GetProperty("VPNConnection").GetValue(i)).ID == entry.ID);
            var timer = (System.Timers.Timer)info.GetType().GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(info);
            timer.Interval = 100;

            Assert.True(Gui.WaitFor(() => Log(log).LastOrDefault() == "terminated"));
            lock (ui.Shown)
            {
                Assert.Equal(2, ui.Shown.Count(s => s == "ShowVPNAutocloseConfirmation"));
            }
            Assert.False(VPNManager.IsOpened(entry));
            Assert.DoesNotContain(info, list.Cast<object>());
        }

        [Fact]
        public void InheritedSettingsAndLinkedEntriesComeThroughTheLookups()
        {
            ScriptedUIService.Install();
            string dir = PrepareClients();
            string log = Path.Combine(dir, "custom-client.log");
            ConnectionEngine saved = EngineCurrencyManager.DataSourceEngine;
            try
            {
                var folder = new Connection { Name = "Office", ConnectionType = ConnectionType.Group, Group = "Office" };
                folder.VPN = new VPNConnection { Application = VPNApplication.Custom, Mode = VPNMode.DefaultInternet, CustomCommand = "custom-client from-folder" };
                var child = new Connection { Name = "Server", Group = "Office" };
                child.VPN = new VPNConnection { Application = VPNApplication.Inherited, Mode = VPNMode.Private };
                var vpnEntry = new Connection { Name = "Lab VPN", ConnectionType = ConnectionType.VPN };
                vpnEntry.VPN = new VPNConnection { Application = VPNApplication.Custom, CustomCommand = "custom-client linked" };
                var linking = new Connection { Name = "Lab server" };
                linking.VPN = new VPNConnection { Application = VPNApplication.VPNLink, Mode = VPNMode.DefaultInternet, VPNLinkWindowsID = vpnEntry.ID.ToString() };
                EngineCurrencyManager.DataSourceEngine = new ConnectionEngine(null);
                EngineCurrencyManager.DataSourceEngine.SetConnections(new[] { folder, child, vpnEntry, linking });

                Assert.Equal(VPNMode.DefaultInternet, VPNManager.GetInheritedVPNMode(child));
                Assert.IsType<CustomVPNTypeDescriptor>(VPNManager.GetInheritedVPNDescriptor(child, true, false, null));
                VPNManager.ApplyInheritedVPN(child);
                Assert.NotSame(folder.VPN, child.VPN);
                Assert.Equal("custom-client from-folder", child.VPN.CustomCommand);
                Assert.True(VPNManager.OpenVPN(child).Opened);
                Assert.True(Gui.WaitFor(() => Log(log).Contains("arg:from-folder")));
                Assert.True(VPNManager.CloseVPN(child));

                Assert.Same(vpnEntry, VPNManager.GetInheritedVPNConnection(linking));
                VpnResult linked = VPNManager.OpenVPN(linking);
                Assert.Same(vpnEntry, linked.VPNConnection);
                Assert.True(VPNManager.IsOpened(vpnEntry));
                Assert.True(VPNManager.CloseVPN(linking));
                Assert.False(VPNManager.IsOpened(vpnEntry));

                linking.VPN.VPNLinkWindowsID = Guid.NewGuid().ToString();
                Assert.Null(VPNManager.OpenVPN(linking));
            }
            finally
            {
                EngineCurrencyManager.DataSourceEngine = saved;
            }
        }

        [Fact]
        public void AddOnsKeepCredentialsEncryptedWithTheirID()
        {
            ScriptedUIService.Install();
            ServiceContainer.Register<IAddOnService>(new AddOnService());
            var service = ServiceContainer.Resolve<IAddOnService>();
            AddOnManager.Load();
            Assert.Equal("Sophos VPN", service.AddOnName(SophosVPNAddOn.ADDON_ID));
            Assert.NotNull(VPNManager.Find(VPNApplication.AddOn, new Guid(SophosVPNAddOn.ADDON_ID).ToString()));
            Assert.Equal(AddOnInfo.AddOnType.VpnAddOn, AddOnManager.GetAddOnInfo(new Guid(OpenVPNAddOn.ADDON_ID)).Type);
            var missing = new Connection { ConnectionType = ConnectionType.AddOn, ConnectionSubType = Guid.NewGuid().ToString() };
            Assert.True(service.IsMissingAddOn(missing));
            missing.ConnectionSubType = NoMachineAddOn.ADDON_ID;
            Assert.False(service.IsMissingAddOn(missing));

            var cisco = new CiscoAnyConnectVPNAddOn();
            string xml = cisco.SetPassword(cisco.SetDomain(cisco.SetUserName(cisco.SetHost(null, "vpn.example.com", null), "bob", null), "CORP", null), "s3cret", null);
            Assert.DoesNotContain("s3cret", xml);
            Assert.Equal(new[] { "vpn.example.com", "bob", "CORP", "s3cret" }, new[] { cisco.GetHost(xml, null), cisco.GetUserName(xml, null), cisco.GetDomain(xml, null), cisco.GetPassword(xml, null) });

            var sonicWall = new SonicWallNetExtenderAddOn();
            xml = sonicWall.SetPassword(sonicWall.SetDomain(sonicWall.SetUserName(null, "bob", null), "CORP", null), "s3cret", null);
            Assert.DoesNotContain("s3cret", xml);
            Assert.Equal(new[] { "bob", "CORP", "s3cret" }, new[] { sonicWall.GetUserName(xml, null), sonicWall.GetDomain(xml, null), sonicWall.GetPassword(xml, null) });
            Assert.Equal(string.Empty, sonicWall.GetPassword(xml.Replace(SonicWallNetExtenderConfiguration.FromXml(xml).EncryptedPassword, service.Encrypt("s3cret", SophosVPNAddOn.ADDON_ID)), null));

            var sophos = new SophosVPNAddOn();
            xml = sophos.SetPassword(sophos.SetUserName(new SophosVPNConfiguration { Name = "HQ" }.ToXml(), "bob", null), "s3cret", null);
            Assert.Null(sophos.GetPassword(xml, null));
            var sophosConfiguration = SophosVPNConfiguration.FromXml(xml);
            sophosConfiguration.AuthStoreCredentials = true;
            xml = sophosConfiguration.ToXml();
            Assert.Equal(new[] { "HQ", "bob", "s3cret" }, new[] { sophos.GetHost(xml, null), sophos.GetUserName(xml, null), sophos.GetPassword(xml, null) });

            var openVpn = new OpenVPNAddOn();
            xml = new OpenVPNConfiguration { Name = "Home", AuthStoreCredentials = true, AuthUserName = "bob", AuthPasswordEncrypted = service.Encrypt("s3cret", OpenVPNAddOn.ADDON_ID) }.ToXml();
            Assert.Equal(new[] { "Home", "bob", "s3cret" }, new[] { openVpn.GetHost(xml, null), openVpn.GetUserName(xml, null), openVpn.GetPassword(xml, null) });

            var noMachine = new NoMachineAddOn();
            xml = noMachine.SetPassword(noMachine.SetUserName(null, "alice", null), "pa ss", null);
            Assert.DoesNotContain("pa ss", xml);
            Assert.Equal(new[] { "alice", "pa ss" }, new[] { noMachine.GetUserName(xml, null), noMachine.GetPassword(xml, null) });
        }

        [Fact]
        public void AnyDeskAndNoMachineLaunchTheirClient()
        {
            var ui = ScriptedUIService.Install();
            string dir = PrepareClients();
            string log = Path.Combine(dir, "stub.log");
            var session = new Connection { ConnectionType = ConnectionType.AddOn };
            session.AddOn.Host = "123456789";
            session.AddOn.Password = "desk pw";
            Process anyDesk = new AnyDeskAddOnConnector().ConnectExternal(null, session).Process;
            Assert.True(Gui.WaitFor(() => Log(log).Contains("end")));
            Assert.Equal(new[] { "anydesk", "arg:123456789", "arg:--with-password", "stdin:desk pw", "end" }, Log(log));
            anyDesk.Kill();

            File.Delete(log);
            var noMachine = new NoMachineAddOn();
            OptionManager.Options.CustomInstallationPaths.RemoveAll(c => c.Name == "NoMachine");
            Assert.Null(noMachine.ConnectExternal(null));
            Assert.Contains("ShowErrorMessage", ui.Shown);

            string application = Path.Combine(dir, "NoMachine");
            Directory.CreateDirectory(Path.Combine(application, "Contents/MacOS"));
            File.Copy(Path.Combine(StubsDir, "nxplayer"), Path.Combine(application, "Contents/MacOS/nxplayer"));
            Process.Start("chmod", "+x " + Path.Combine(application, "Contents/MacOS/nxplayer")).WaitForExit();
            OptionManager.Options.CustomInstallationPaths.Add(new CustomInstallationPath { Name = "NoMachine", Path = application });
            string profile = "<!DOCTYPE NXClientSettings>\n<NXClientSettings version=\"2.0\"><group name=\"Login\"><option key=\"User\" value=\"nobody\" /></group></NXClientSettings>\0";
            string parameters = new NoMachineConfiguration { Profile = "office-" + Guid.NewGuid().ToString("N"), ProfileData = Encoding.Default.GetBytes(profile), Username = "alice" }.ToXml();
            Process player = noMachine.ConnectExternal(parameters);
            Assert.True(Gui.WaitFor(() => Log(log).Contains("end")));
            string nxs = Log(log)[1].Substring("arg:".Length);
            Assert.Equal(Path.Combine(FileManager.TempDirectory, NoMachineConfiguration.FromXml(parameters).Profile + ".nxs"), nxs);
            Assert.Contains("<option key=\"User\" value=\"alice\" />", File.ReadAllText(nxs));
            player.Kill();
            File.Delete(nxs);
            OptionManager.Options.CustomInstallationPaths.RemoveAll(c => c.Name == "NoMachine");
        }
    }
}
