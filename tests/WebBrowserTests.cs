using System.Diagnostics;
using System.Net;
using System.Text;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using OtpNet;
using Xunit;

namespace Tests
{
    /// <summary>
    /// WebBrowserManager: the auto-login scripts for a web entry (run in node against a small
    /// page model), URL checks, the tunnel proxy, xdg-open and the HTTP helpers on loopback.
    /// </summary>
    public class WebBrowserTests
    {
        /// <summary>
        /// A web view that records the scripts and proxy it is given.
        /// </summary>
        private class RecordingWebView : IWebView
        {
            public List<string> Scripts { get; } = new List<string>();

            public string Proxy { get; private set; }

            public void ExecuteJavaScript(string script) => Scripts.Add(script);

            public void SetProxy(string host) => Proxy = host;
        }

        // A login form: password box first, then the user box and a submit input; the form has a
        // name and no id. Prints the page state after the scripts ran.
        private const string Page = @"
const scripts = JSON.parse(require('fs').readFileSync(process.argv[2], 'utf8'));
function el(tag, id, name, type) {
  return { tagName: tag, id: id, name: name, type: type, value: '', clicked: false, submitted: false,
    getAttribute(k) { return k === 'type' ? this.type : null; },
    click() { this.clicked = true; }, submit() { this.submitted = true; } };
}
const pass = el('input', 'pass', 'pass', 'password'), user = el('input', 'user', 'user', 'text');
const otp = el('input', 'otp', 'otp', 'text'), go = el('input', 'go', 'go', 'submit'), form = el('form', '', 'login', null);
const all = [pass, user, otp, go, form];
globalThis.document = {
  getElementById: id => all.find(e => e.id === id) || null,
  getElementsByName: n => all.filter(e => e.name === n),
  getElementsByTagName: t => { const a = all.filter(e => e.tagName === t); a.item = i => a[i]; return a; },
  getElementsByClassName: c => [],
  forms: { login: { user: user, pass: pass, otp: otp } },
  body: { getElementsByTagName: t => all }
};
const results = scripts.map(s => { try { return String(eval(s)); } catch (e) { return 'error'; } });
console.log([user.value, pass.value, otp.value, go.clicked, form.submitted, results.join(',')].join('|'));
";

        private static string RunInPage(List<string> scripts)
        {
            var folder = Path.Combine(Path.GetTempPath(), "webtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "page.js"), Page);
                var json = "[" + string.Join(",", scripts.Select(s => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"")) + "]";
                File.WriteAllText(Path.Combine(folder, "scripts.json"), json);
                var start = new ProcessStartInfo("node", "page.js scripts.json") { WorkingDirectory = folder, RedirectStandardOutput = true, UseShellExecute = false };
                using (var node = Process.Start(start))
                {
                    var output = node.StandardOutput.ReadToEnd().Trim();
                    node.WaitForExit();
                    return output;
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static Connection WebEntry()
        {
            var connection = new Connection { Name = "Intranet", ConnectionType = ConnectionType.WebBrowser };
            connection.Web.UserNameControlId = "user";
            connection.Web.WebBrowserUserName = "O'Brien";
            connection.Web.PasswordControlId = "[PASSWORD]";
            connection.Web.WebBrowserPassword = "p\"w\\d";
            connection.Web.SubmitControlId = "[SUBMIT]";
            connection.Web.AutoSubmit = true;
            return connection;
        }

        [Fact]
        public void AutoLoginScriptsFillUserPasswordOtpAndSubmit()
        {
            var connection = WebEntry();
            connection.Web.OTPControlId = "otp";
            connection.Web.OTPKey = "JBSW Y3DP EHPK 3PXP";
            connection.Web.CustomJavaScriptType = WebBrowserCustomScriptType.Custom;
            connection.Web.CustomJavaScript = "document.getElementById('user').title = '$NAME$'; 'custom'";
            var view = new RecordingWebView();

            Assert.True(WebBrowserManager.FillAutoLogin(view, connection.Web, connection, false, out var submitted));
            Assert.True(submitted);
            Assert.Equal(5, view.Scripts.Count);
            Assert.Contains("'Intranet'", view.Scripts[3]);

            // The password box is the page's first input; all five scripts run without error.
            var page = RunInPage(view.Scripts).Split('|');
            Assert.Equal("O'Brien", page[0]);
            Assert.Equal("p\"w\\d", page[1]);
            var totp = new Totp(Base32Encoding.ToBytes("JBSWY3DPEHPK3PXP"));
            Assert.Contains(page[2], new[] { totp.ComputeTotp(), totp.ComputeTotp(DateTime.UtcNow.AddSeconds(-30)) });
            Assert.Equal(new[] { "true", "false", "true,true,true,custom,true" }, page.Skip(3));

            // A form found by name (not id) is submitted.
            connection = WebEntry();
            connection.Web.PasswordControlId = "pass";
            connection.Web.FormId = "login";
            connection.Web.SubmitControlId = "go";
            view = new RecordingWebView();
            Assert.True(WebBrowserManager.FillAutoLogin(view, connection.Web, connection, false, out submitted));
            Assert.Equal(new[] { "O'Brien", "p\"w\\d", "", "false", "true", "true,true,true" }, RunInPage(view.Scripts).Split('|'));
        }

        [Fact]
        public void SubmitFollowsTheEntrysRules()
        {
            bool Submits(Action<WebBrowserConnection> change, bool alreadySubmitted = false)
            {
                var connection = WebEntry();
                change(connection.Web);
                var view = new RecordingWebView();
                WebBrowserManager.FillAutoLogin(view, connection.Web, connection, alreadySubmitted, out var submitted);
                Assert.Equal(submitted, view.Scripts.Any(s => s.Contains("click()")));
                return submitted;
            }

            Assert.False(Submits(w => { }, alreadySubmitted: true));
            Assert.False(Submits(w => w.AutoSubmit = false));
            Assert.False(Submits(w => w.SubmitControlId = "[enter]"));
            Assert.False(Submits(w => w.WebBrowserPassword = ""));
            Assert.True(Submits(w => { w.WebBrowserPassword = ""; w.PasswordControlId = null; }));
            Assert.False(Submits(w => w.WebBrowserUserName = null));
            Assert.True(Submits(w => { w.WebBrowserUserName = null; w.SubmitWithoutUserName = true; }));
            Assert.False(WebBrowserManager.FillAutoLogin(new RecordingWebView(), null, null, false, out _));
        }

        [Fact]
        public void FieldsAskedAtOpenTakeTheTypedValues()
        {
            var connection = WebEntry();
            connection.Web.CustomAutoFillHtmlItems = new[]
            {
                new WebCustomAutoFillHtmlItem { Name = "pin", HtmlControlID = "pin", InputType = "password", Prompt = true },
                new WebCustomAutoFillHtmlItem { Name = "site", HtmlControlID = "site", InputType = "text", Value = "north" },
            };
            var ui = ScriptedUIService.Install(new List<WebCustomAutoFillHtmlItem> { new WebCustomAutoFillHtmlItem { Name = "pin", SecureValue = "4711" } }, null);

            WebBrowserManager.ResolveCustomAutoFillSettings(connection);
            Assert.Equal("ShowWebCustomAutoFillPrompt", ui.Shown[0]);
            var view = new RecordingWebView();
            WebBrowserManager.FillAutoLogin(view, connection.Web, connection, true, out _);
            Assert.Contains(view.Scripts, s => s.Contains("'pin'") && s.Contains("'4711'"));
            Assert.Contains(view.Scripts, s => s.Contains("'site'") && s.Contains("'north'"));

            // A cancelled prompt keeps the values.
            WebBrowserManager.ResolveCustomAutoFillSettings(connection);
            Assert.Equal("4711", connection.Web.CustomAutoFillHtmlItems[0].SecureValue);
        }

        [Fact]
        public void UrlsAreCheckedAndCompleted()
        {
            string Formatted(string url) => WebBrowserManager.EnsureWellFormattedUrl(url, out var formatted) ? formatted : null;

            Assert.Equal("https://example.com/", Formatted("example.com"));
            Assert.Equal("http://example.com/a?b=1", Formatted("http://example.com/a?b=1"));
            Assert.Equal("https://localhost:8080/", Formatted("localhost:8080"));
            Assert.Equal("https://myhost:8443/app", Formatted("myhost:8443/app"));
            Assert.Equal("https://192.168.0.5:8080/", Formatted("192.168.0.5:8080"));
            Assert.Null(Formatted("ftp://example.com/"));
            Assert.Null(Formatted("mailto:a@example.com"));
            Assert.Null(Formatted("http://"));
            Assert.Null(Formatted(null));

            Assert.Equal("a.com", WebBrowserManager.ExtractUrl("+a.com;b.com"));
            Assert.Equal("b.com", WebBrowserManager.ExtractUrl("-b.com"));
        }

        [Fact]
        public void WebViewUsesTheTunnelsListenerAsProxy()
        {
            var connection = new Connection();
            connection.VPN.Mode = VPNMode.DefaultInternet;
            connection.VPN.Application = VPNApplication.JetsocatProxy;
            connection.Jetsocat = new JetsocatProcess { Listeners = new[] { new JetsocatListener { BindAddrHost = "127.0.0.1", BindAddrPort = 10808 } } };
            var view = new RecordingWebView();
            WebBrowserManager.SetProxy(view, connection);
            Assert.Equal("socks5://127.0.0.1:10808", view.Proxy);

            connection.Jetsocat.Listeners[0].BindAddrHost = "::1";
            WebBrowserManager.SetProxy(view, connection);
            Assert.Equal("socks5://[::1]:10808", view.Proxy);

            view = new RecordingWebView();
            connection.VPN.Mode = VPNMode.None;
            WebBrowserManager.SetProxy(view, connection);
            connection.VPN.Mode = VPNMode.DefaultInternet;
            connection.Jetsocat.Listeners = new JetsocatListener[0];
            WebBrowserManager.SetProxy(view, connection);
            Assert.Null(view.Proxy);
        }

        [Fact]
        public void UrlIsHandedToXdgOpen()
        {
            var folder = Path.Combine(Path.GetTempPath(), "webtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var savedPath = Environment.GetEnvironmentVariable("PATH");
            try
            {
                var record = Path.Combine(folder, "opened.txt");
                var script = Path.Combine(folder, "xdg-open");
                File.WriteAllText(script, "#!/bin/sh\nprintf '%s|' \"$@\" > \"" + record + ".tmp\"\nmv \"" + record + ".tmp\" \"" + record + "\"\n");
                Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
                Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + savedPath);

                WebBrowserManager.OpenExternal("https://intranet.example/login?next=/a%20b");
                var end = DateTime.Now.AddSeconds(10);
                while (!File.Exists(record) && DateTime.Now < end)
                {
                    Thread.Sleep(50);
                }

                Assert.Equal("https://intranet.example/login?next=/a%20b|", File.ReadAllText(record));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", savedPath);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void HttpHelpersTalkToALoopbackServer()
        {
            var port = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            port.Start();
            var prefix = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            var lastModified = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);
            var puts = new List<string>();
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            var server = Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch { return; }
                    var request = context.Request;
                    var response = context.Response;
                    var body = Encoding.UTF8.GetBytes("hello web");
                    if (request.HttpMethod == "PUT")
                    {
                        puts.Add(request.Headers["x-ms-blob-type"] + ":" + new StreamReader(request.InputStream).ReadToEnd());
                        response.StatusCode = 201;
                    }
                    else if (request.Url.AbsolutePath != "/file.txt")
                    {
                        response.StatusCode = 404;
                    }
                    else if (request.Headers["If-Modified-Since"] != null && DateTime.Parse(request.Headers["If-Modified-Since"]).ToUniversalTime() >= lastModified)
                    {
                        response.StatusCode = 304;
                    }
                    else
                    {
                        response.Headers["Last-Modified"] = lastModified.ToString("R");
                        response.ContentLength64 = body.Length;
                        if (request.HttpMethod != "HEAD")
                        {
                            response.OutputStream.Write(body, 0, body.Length);
                        }
                    }

                    response.Close();
                }
            });
            try
            {
                Assert.Equal(9, WebBrowserManager.GetWebFileSize(prefix + "file.txt"));
                Assert.Equal("hello web", WebBrowserManager.ReadFileContentFromWeb(prefix + "file.txt"));
                using (var reader = new StreamReader(WebBrowserManager.ReadFileStreamFromWeb(prefix + "file.txt")))
                {
                    Assert.Equal("hello web", reader.ReadToEnd());
                }

                var fresh = WebBrowserManager.ReadBytesFromWebIfModifiedSince(prefix + "file.txt", DateTime.MinValue);
                Assert.Equal(HttpStatusCode.OK, fresh.StatusCode);
                Assert.Equal("hello web", Encoding.UTF8.GetString(fresh.ByteArray));
                Assert.Equal(lastModified, fresh.LastModified.ToUniversalTime());
                var same = WebBrowserManager.ReadBytesFromWebIfModifiedSince(prefix + "file.txt", lastModified);
                Assert.Equal(HttpStatusCode.NotModified, same.StatusCode);
                Assert.Null(same.ByteArray);
                Assert.Equal(HttpStatusCode.NotFound, WebBrowserManager.ReadBytesFromWebIfModifiedSince(prefix + "gone.txt", DateTime.MinValue).StatusCode);

                Assert.Equal(HttpStatusCode.Created, WebBrowserManager.SaveFileStreamToWeb(prefix + "blob", "stored text").StatusCode);
                Assert.Equal(new[] { "BlockBlob:stored text" }, puts);
            }
            finally
            {
                listener.Stop();
                server.Wait(5000);
            }

            Assert.Equal(-1, WebBrowserManager.GetWebFileSize(prefix + "file.txt"));
        }
    }
}
