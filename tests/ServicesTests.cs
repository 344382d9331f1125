using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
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
    /// The small application services: encryption, localisation, countries, domains, name IDs,
    /// ports, proxy, program paths, cookies, tracking links, logs and the update check.
    /// </summary>
    public class ServicesTests
    {
        public class Sample
        {
            public string Name { get; set; }
        }

        [Fact]
        public void EncryptionHelpersRoundTripAndAWrongKeyFails()
        {
            var service = new UnsafeEncryptionService();

            var cipher = service.EncryptWithSalt("secret text", "pass phrase", "salt");
            Assert.NotEqual("secret text", cipher);
            Assert.Equal("secret text", service.DecryptWithSalt(cipher, "pass phrase", "salt"));
            Assert.Throws<CryptographicException>(() => service.DecryptWithSalt(cipher, "other phrase", "salt"));
            Assert.Throws<CryptographicException>(() => service.DecryptWithSalt(cipher, "pass phrase", "other salt"));

            var bytes = new byte[] { 0, 1, 2, 250 };
            Assert.Equal(bytes, service.DecryptWithSalt(service.EncryptWithSalt(bytes, "k", "s"), "k", "s"));

            Assert.Equal("hello", service.Deobfuscate(service.Obfuscate("hello", "key"), "key"));
            Assert.Throws<CryptographicException>(() => service.Deobfuscate(service.Obfuscate("hello", "key"), "bad"));
            using (var obfuscated = new MemoryStream())
            {
                service.Obfuscate(new MemoryStream(bytes), "key").CopyTo(obfuscated);
                Assert.Equal(bytes, service.Deobfuscate(obfuscated.ToArray(), "key"));
            }

            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", service.CalculateMD5("abc"));
            Assert.Equal(service.CalculateMD5("abc"), service.CalculateMD5(Encoding.UTF8.GetBytes("abc")));
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", service.CreateHash("abc"));
            Assert.Equal(32, service.GenerateKey().Length);
            Assert.NotEqual(service.GenerateKey(), service.GenerateKey());

            // An encrypted object file: the XML of the object, obfuscated with the machine name.
            var file = Path.GetTempFileName();
            try
            {
                var xml = new MemoryStream();
                new System.Xml.Serialization.XmlSerializer(typeof(Sample)).Serialize(xml, new Sample { Name = "stored" });
                xml.Position = 0;
                using (var output = File.Create(file))
                {
                    service.Obfuscate(xml, "machine-a").CopyTo(output);
                }

                Assert.Equal("stored", service.LoadObjectFromEncryptedFile<Sample>(file, false, "machine-a").Name);
                Assert.Throws<CryptographicException>(() => service.LoadObjectFromEncryptedFile<Sample>(file, false, "machine-b"));
            }
            finally
            {
                File.Delete(file);
            }

            Assert.NotNull(service.LoadObjectFromEncryptedFile<Sample>(file, true));
            Assert.Null(service.LoadObjectFromEncryptedFile<Sample>(file, false));
        }

        [Fact]
        public void LocalisationReadsTheResourcesAndCultures()
        {
            var service = new LocalizationService();
            Assert.Equal("Unknown", service.CreatedByUnknown);
            Assert.Equal("Unknown", service.GetUIText("lblUnknown"));
            Assert.Null(service.GetUIText("noSuchName", true));
            Assert.Equal("noSuchName", service.GetUIText("noSuchName"));
            Assert.Equal("Yes", service.GetYesNo(true));
            Assert.Equal("No", service.GetYesNo(false));
            Assert.False(string.IsNullOrEmpty(service.UnableToOpenVPNContinue));
            Assert.Equal("Normal", service.GetEnumText(Core.ProfilerLevel.Normal));
            Assert.Equal("fr-CA", service.CreateCultureInfo("fr-CA").Name);
            Assert.Equal(CultureInfo.InvariantCulture, service.CreateCultureInfo("not a culture"));

            var saved = CultureInfo.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-CA");
                Assert.True(service.IsFrench);
                Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, service.CurrentDateFormat);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.False(service.IsFrench);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void CountriesComeFromTheRegions()
        {
            var service = new CountryService();
            Assert.Contains(service.Countries, c => c.Code == "FR" && c.Name == "France");
            Assert.Equal(service.Countries.Count, service.Countries.Select(c => c.Code).Distinct().Count());
            Assert.Equal("FR", service.GetCountryCode("france"));
            Assert.Equal("Germany", service.GetCountryName("de"));
            Assert.Null(service.GetCountryCode("Atlantis"));
        }

        [Fact]
        public void DomainUserNamesAreSplitAndJoined()
        {
            var service = new DomainService();
            Assert.True(service.SplitDomainAndUserName(@"CORP\alice", out var user, out var domain));
            Assert.Equal(("alice", "CORP"), (user, domain));
            Assert.True(service.SplitDomainAndUserName("bob@corp.example", out user, out domain));
            Assert.Equal(("bob", "corp.example"), (user, domain));
            Assert.False(service.SplitDomainAndUserName("carol", out user, out domain));
            Assert.Equal(("carol", string.Empty), (user, domain));

            Assert.Equal(@"CORP\carol", service.EnsureDomain("carol", "CORP"));
            Assert.Equal(@"OTHER\carol", service.EnsureDomain(@"OTHER\carol", "CORP"));
            Assert.Equal("carol", service.EnsureDomain("carol", ""));
            Assert.Equal("alice", service.TrimDomain(@"CORP\alice"));
            Assert.Equal("CORP", service.GetDomain(@"CORP\alice"));
            Assert.False(service.ContainsDomain("carol"));
            Assert.Equal("root", service.GetUserFullName(null, "root"));
            Assert.Equal(string.Empty, service.GetUserFullName("CORP", "root"));
        }

        [Fact]
        public void NameIDsTellTypesAndSubTypesApart()
        {
            var service = new NameIDService();
            Assert.Equal("ConnectionType.RemoteDesktop", service.GetNameID(ConnectionType.RemoteDesktop, null));
            Assert.Equal("ConnectionType.AddOn.AnyDesk", service.GetNameID(ConnectionType.AddOn, "AnyDesk"));
            Assert.NotEqual(service.GetNameID(CredentialResolverConnectionType.KeePass, null), service.GetNameID(DataEntryConnectionType.KeePass, null));
        }

        [Fact]
        public void FreePortsAndPortsInUse()
        {
            var service = new PortService();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                Assert.True(service.IsPortInUse(port));
                Assert.Equal(0, service.RandomPort(port, port, false, false, false, null, true));
                Assert.Equal(port, service.RandomPort(port, port, false, false, false, null, false));
                Assert.Equal(0, service.RandomPort(port, port, false, false, false, new[] { port }));
            }
            finally
            {
                listener.Stop();
            }

            Assert.False(service.IsPortInUse(port));
            var random = service.RandomPort();
            Assert.InRange(random, 49152, 65535);
            Assert.InRange(service.RandomPort(1000, 2000, true, false), 1024, 2000);
            Assert.False(service.IsPortInUse(service.RandomPort(checkPortInUse: true)));
        }

        [Fact]
        public void ProxyComesFromTheOptions()
        {
            var service = new ProxyService();
            var options = OptionManager.Options;
            var saved = (options.DefaultProxy, options.IgnoreSystemProxy);
            var proxyServer = new TcpListener(IPAddress.Loopback, 0);
            proxyServer.Start();
            try
            {
                var port = ((IPEndPoint)proxyServer.LocalEndpoint).Port;
                options.DefaultProxy = new ProxySettings { UseProxy = true, Host = "127.0.0.1", Port = port, UserName = "u", Password = "p" };
                var proxy = (WebProxy)service.GetWebProxy();
                Assert.Equal(new Uri($"http://127.0.0.1:{port}/"), proxy.Address);
                Assert.Equal("u", ((NetworkCredential)proxy.Credentials).UserName);

                // A request through the handler reaches the loopback proxy with the full address.
                string requestLine = null;
                var serve = Task.Run(() =>
                {
                    using (var client = proxyServer.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        requestLine = new StreamReader(stream).ReadLine();
                        var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
                        stream.Write(answer, 0, answer.Length);
                    }
                });
                using (var client = new HttpClient(service.CreateProxyHttpClientHandler()))
                {
                    Assert.Equal("ok", client.GetStringAsync("http://site.invalid/page").Result);
                }

                serve.Wait(5000);
                Assert.Equal("GET http://site.invalid/page HTTP/1.1", requestLine);

                var request = WebRequest.Create("http://site.invalid/");
                service.ApplyProxy(request);
                Assert.Equal(proxy.Address, ((WebProxy)request.Proxy).Address);

                options.DefaultProxy = new ProxySettings();
                options.IgnoreSystemProxy = true;
                Assert.Null(service.GetWebProxy());
                Assert.False(service.CreateProxyHttpClientHandler().UseProxy);
                options.IgnoreSystemProxy = false;
                Assert.NotNull(service.GetWebProxy());
            }
            finally
            {
                proxyServer.Stop();
                (options.DefaultProxy, options.IgnoreSystemProxy) = saved;
            }
        }

        [Fact]
        public void ProgramsAreFoundOnPathAndInTheOverrides()
        {
            var service = new Daldevel.RemoteDesktopManager.Services.InstallationPathService();
            var folder = NewTempFolder();
            var savedPath = Environment.GetEnvironmentVariable("PATH");
            var overrides = OptionManager.Options.ExecutableOverrides;
            var customs = OptionManager.Options.CustomInstallationPaths;
            try
            {
                var onPath = Path.Combine(folder, "bin", "rdmtool");
                var custom = Path.Combine(folder, "opt", "rdmtool");
                var overridden = Path.Combine(folder, "override", "tool-2");
                foreach (var file in new[] { onPath, custom, overridden })
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllText(file, "");
                }

                Environment.SetEnvironmentVariable("PATH", Path.Combine(folder, "bin") + Path.PathSeparator + savedPath);
                Assert.Equal(onPath, service.GetPath("rdmtool", true, false, false));
                Assert.Equal(Path.Combine(folder, "bin"), service.GetPath("rdmtool", false, false, false));
                Assert.True(service.EnsureConfigured("rdmtool", false));
                Assert.Null(service.GetPath("no-such-tool", true, false, false));
                Assert.Equal("no-such-tool", service.GetPath("no-such-tool", true, true, false));
                Assert.False(service.EnsureConfigured("no-such-tool", false));

                customs.Add(new CustomInstallationPath { Name = "RDMTool", Path = Path.Combine(folder, "opt") });
                Assert.Equal(custom, service.GetPath("rdmtool", true, false, false));
                overrides.Add(new CustomInstallationPath { Name = "rdmtool", Path = overridden });
                Assert.Equal(overridden, service.GetPath("rdmtool", true, false, false));

                var info = new InstallationPathInfo { Name = "rdmtool", FileNames = new[] { "rdmtool" }, DefaultPaths = new[] { "/nonexistent/rdmtool" } };
                Assert.Equal(new[] { overridden, custom, onPath }, service.GetPaths(info, true, true));
                info.Name = info.FileNames[0] = "absent";
                Assert.Empty(service.GetPaths(info, true, false));
                Assert.Equal(new[] { "/nonexistent/rdmtool" }, service.GetPaths(info, true, true));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", savedPath);
                overrides.RemoveAll(c => c.Path.StartsWith(folder));
                customs.RemoveAll(c => c.Path.StartsWith(folder));
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CookiesAreKeptPerSite()
        {
            var service = new CookiesService();
            var a = service.GetCookieContainer("https://a.example/one");
            Assert.Same(a, service.GetCookieContainer("http://A.example/two?x=1"));
            Assert.NotSame(a, service.GetCookieContainer("https://b.example/one"));
        }

        [Fact]
        public void TrackingLinkIsHandedToXdgOpen()
        {
            var folder = NewTempFolder();
            var savedPath = Environment.GetEnvironmentVariable("PATH");
            try
            {
                // A stand-in xdg-open that records its arguments, first on PATH.
                var record = Path.Combine(folder, "opened.txt");
                var script = Path.Combine(folder, "xdg-open");
                File.WriteAllText(script, "#!/bin/sh\nprintf '%s|' \"$@\" > \"" + record + ".tmp\"\nmv \"" + record + ".tmp\" \"" + record + "\"\n");
                Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
                Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + savedPath);

                var service = new TrackingService();
                service.OpenUrl("https://vendor.example/help/page#part", service.CampaignHelp);
                Assert.True(WaitForFile(record), "xdg-open was not started");
                var code = ApplicationManager.Descriptor.TrackingCode;
                Assert.Equal($"https://vendor.example/help/page?utm_source={code}&utm_medium=native&utm_campaign=help#part|", File.ReadAllText(record));

                File.Delete(record);
                service.OpenUrl("https://vendor.example/");
                Assert.True(WaitForFile(record), "xdg-open was not started");
                Assert.Equal($"https://vendor.example/?utm_source={code}&utm_medium=native&utm_campaign=default|", File.ReadAllText(record));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", savedPath);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ErrorsAreMatchedLoggedAndShown()
        {
            var errors = new ErrorService();
            var chain = new InvalidOperationException("outer", new AggregateException(new IOException("disk full")));
            Assert.Equal("disk full", errors.AsException<IOException>(chain).Message);
            Assert.True(errors.IsException<IOException>(chain, "FULL"));
            Assert.False(errors.IsException<IOException>(chain, "absent"));
            Assert.Null(errors.AsException<ArgumentException>(chain));
            Assert.False(errors.IsSQLException(chain, 53));
            Assert.Contains("Details:\nsome details", errors.GetErrorReportContent("content", false, "some details").Replace("\r", ""));

            var ui = ScriptedUIService.Install();
            try
            {
                var marker = Guid.NewGuid().ToString();
                Assert.True(errors.HandleError(new Exception("boom " + marker)));
                Assert.Contains(marker, File.ReadAllText(LogManager.LogFileName));
                Assert.Contains(ui.Calls, c => c.StartsWith("ShowErrorMessage:") && c.Contains(marker));
                Assert.False(errors.HandleError(null));

                // LogService.HandleAction catches the action's exception and logs it too.
                new LogService().HandleAction(() => throw new Exception("action " + marker));
                Assert.Contains("action " + marker, File.ReadAllText(LogManager.LogFileName));

                new LocalLogService().InsertLog(LocalLogType.Error, "local " + marker);
                Assert.Contains("Error\tlocal " + marker, File.ReadAllText(LocalLogManager.LocalLogFileName));
            }
            finally
            {
                ui.Uninstall();
            }
        }

        [Fact]
        public void UpdateCheckReadsTheVersionDocument()
        {
            var current = new Version(ApplicationManager.Version);
            var newer = new Version(current.Major + 1, 0, 0, 0);
            var document = "";
            var server = new HttpListener();
            var port = new PortService().RandomPort(checkPortInUse: true);
            server.Prefixes.Add($"http://127.0.0.1:{port}/");
            server.Start();
            var serving = Task.Run(() =>
            {
                while (server.IsListening)
                {
                    try
                    {
                        var context = server.GetContext();
                        var body = Encoding.UTF8.GetBytes(document);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                }
            });

            var options = OptionManager.Options;
            var savedUri = options.UpdateRepositoryUri;
            var ui = ScriptedUIService.Install();
            try
            {
                var service = new UpdateService();
                options.UpdateRepositoryUri = $"http://127.0.0.1:{port}/products.htm";

                document = $"<html>\nVersion={newer}\nDownloadUrl=https://vendor.example/download\n</html>";
                service.CheckForUpdate();
                Assert.Equal(new[] { "ShowYesNoQuestionMessage:" + string.Format(Daldevel.RemoteDesktopManager.Properties.MsgResources.NewVersionXAvailableDoYouWantToDownloadIt, newer) }, ui.Calls);

                ui.Calls.Clear();
                document = $"Version={current}\n";
                service.CheckForUpdate();
                Assert.Single(ui.Calls);
                Assert.StartsWith("ShowMessage:", ui.Calls[0]);

                // A beta counts only when the options include betas.
                ui.Calls.Clear();
                document = $"Version={current}\nBetaVersion={newer}\n";
                service.CheckForUpdate();
                Assert.StartsWith("ShowMessage:", ui.Calls.Single());

                ui.Calls.Clear();
                options.UpdateRepositoryUri = $"http://127.0.0.1:{port + 1}/none";
                service.CheckForUpdate();
                Assert.StartsWith("ShowErrorMessage:", ui.Calls.Single());
            }
            finally
            {
                ui.Uninstall();
                options.UpdateRepositoryUri = savedUri;
                server.Close();
            }
        }

        private static string NewTempFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "rdm-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static bool WaitForFile(string file)
        {
            for (var i = 0; i < 100 && !File.Exists(file); i++)
            {
                Thread.Sleep(50);
            }

            return File.Exists(file);
        }
    }
}
