using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Business
{
    public static class WebBrowserManager
    {
        /// <summary>
        /// Lazily created and shared by all callers; the getter is not locked, so two threads could
        /// each build a client on first use.
        /// </summary>
        private static HttpClient httpClient;

        public static HttpClient HttpClient
        {
            get
            {
                return httpClient ?? (httpClient = CreateHttpClient());
            }
        }

        public static HttpClient CreateHttpClient()
        {
            // The client owns the handler (true), so disposing the client also disposes the proxy
            // handler.
            return new HttpClient(ProxyManager.CreateProxyHttpClientHandler(), true);
        }

        /// <summary>
        /// A leading + or - is dropped, then only the text before the first semicolon is kept; for
        /// example "+a.com;b.com" gives "a.com". Null or empty input is returned as is.
        /// </summary>
        public static string ExtractUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return url;

            if (url.StartsWith("+") || url.StartsWith("-"))
                url = url.Substring(1);

            if (url.Contains(";"))
                return url.Split(';').FirstOrDefault();
            else
                return url;
        }

        /// <summary>
        /// Returns null when nothing is found and the user declines or cancels the selection.
        /// </summary>
        public static Connection FindOTPPrivateVaultSearch(IWebConnection webConnection)
        {
            Connection connection = null;

            var privateVaultSearchString = webConnection.OTPPrivateVaultSearchString;
            PrivateVaultSearchParameter searchParam = new PrivateVaultSearchParameter() { SearchString = privateVaultSearchString, ConnectionTypes = new ConnectionType[] { ConnectionType.WebBrowser } };
            var id = PrivateConnectionManager.FindConnectionIDByName(searchParam)?.GetConnectionID();

            // No match is recognised both as an empty id and as the empty Guid string; in that
            // case the user may pick a web-information credential by hand, and a No answer returns
            // null.
            if (string.IsNullOrWhiteSpace(id) || id == Guid.Empty.ToString())
            {
                if (Kernel.UIService.ShowYesNoQuestionMessage(string.Format(MsgResources.UnableToFindThePrivateVaultCredentialXDoYouWantToSelectAnotherCredential, privateVaultSearchString)) == DialogResult.Yes)
                {
                    Connection[] otps = Kernel.PrivateConnectionService.Connections.Where(x => x.ConnectionType == ConnectionType.WebBrowser && x.Credentials.CredentialType == CredentialResolverConnectionType.WebInformation).ToArray();
                    connection = Kernel.UIService.ShowSelectEntry(otps, false);
                }
            }
            else
            {
                connection = EngineCurrencyManager.PrivateVaultEngine.FindConnection(id);
            }

            return connection;
        }

        public static bool GetPrivateSessionMode(IWebConnection webConnection)
        {
            if (webConnection == null)
                return false;

            // The PrivateSession flag overrides both the connection mode and the global option.
            if (webConnection.PrivateSession)
                return true;

            // A per-connection Always or Never wins; any other mode falls through to the global
            // option, where only Always and UserPreferenceDefaultAlways turn private sessions on.
            switch (webConnection.PrivateSessionMode)
            {
                case WebPrivateSessionMode.Always:
                    return true;
                case WebPrivateSessionMode.Never:
                    return false;
            }

            switch (OptionManager.Options.WebPrivateSessionMode)
            {
                case WebPrivateSessionMode.Always:
                case WebPrivateSessionMode.UserPreferenceDefaultAlways:
                    return true;
                default:
                    return false;
            }
        }

        public static Process OpenExternal(string url)
        {
            try
            {
                return Process.Start("xdg-open", url);
            }
            catch (Exception e)
            {
                LogManager.LogDebugErrorWithoutErrorHandling(e);
                return null;
            }
        }

        /// <summary>
        /// Only items marked Prompt are asked for; a cancelled prompt (null result) leaves the
        /// stored items unchanged. Results are matched by Name, so two items with the same name
        /// both take the first matching answer.
        /// </summary>
        public static void ResolveCustomAutoFillSettings(Connection connection)
        {
            if (connection == null)
            {
                return;
            }

            var items = new List<WebCustomAutoFillHtmlItem>();
            var promptItems = new List<WebCustomAutoFillHtmlItem>();

            foreach (var item in connection.Web.CustomAutoFillHtmlItems)
            {
                items.Add(item);

                if (item.Prompt)
                {
                    promptItems.Add(item);
                }
            }

            if (promptItems.Count > 0)
            {
                var promptResults = Kernel.UIService.ShowWebCustomAutoFillPrompt(promptItems.ToArray());

                if (promptResults == null)
                {
                    return;
                }

                foreach (var item in items)
                {
                    var promptResult = promptResults.FirstOrDefault(i => i.Name == item.Name);

                    if (promptResult != null)
                    {
                        item.Value = promptResult.Value;
                        item.SecureValue = promptResult.SecureValue;
                    }
                }

                connection.Web.CustomAutoFillHtmlItems = items.ToArray();
            }
        }

        /// <summary>
        /// Fills the configured fields through page scripts, runs the custom script, then clicks
        /// submit if allowed. Returns true when either the user name or the password was written;
        /// submited is true only when a submit click script was sent.
        /// </summary>
        public static bool FillAutoLogin(IWebView webBrowser, IWebConnection webConnection, Connection connection, bool alreadySubmited, out bool submited)
        {
            submited = false;
            if (webConnection == null)
                return false;

            var userFill = false;
            var passwordFill = false;

            if (!string.IsNullOrEmpty(webConnection.UserNameControlId))
            {
                userFill = SetElementValue(webBrowser, webConnection.UserNameControlId, webConnection.WebBrowserUserName, webConnection.FormId); 
            }

            if (!string.IsNullOrEmpty(webConnection.PasswordControlId))
            {
                passwordFill = SetElementValue(webBrowser, webConnection.PasswordControlId, webConnection.WebBrowserPassword, webConnection.FormId, webConnection.OnlySendPasswordInPasswordField);
            }

            if (!string.IsNullOrEmpty(webConnection.DomainControlId))
            {
                // A failed first attempt is retried with the password-input check turned on;
                // SetElementValue only returns false for a missing view or empty value, so in
                // practice this retry runs only in those cases.
                if (!SetElementValue(webBrowser, webConnection.DomainControlId, webConnection.WebBrowserDomain, webConnection.FormId))
                {
                    SetElementValue(webBrowser, webConnection.DomainControlId, webConnection.WebBrowserDomain, webConnection.FormId, true);
                }
            }

            if (!string.IsNullOrEmpty(webConnection.OTPControlId))
            {
                // The OTP is only written when generation reports Success; any other status leaves
                // the field untouched without failing the login.
                var otp = OtpHelper.Generate(connection, true, true);

                if (otp != null && otp.Status == OTPResultStatus.Success)
                {
                    SetElementValue(webBrowser, webConnection.OTPControlId, otp.Code, webConnection.FormId);
                }
            }

            if (webConnection.CustomAutoFillHtmlItems != null)
            {
                foreach (WebCustomAutoFillHtmlItem item in webConnection.CustomAutoFillHtmlItems)
                {
                    if (!string.IsNullOrEmpty(item.HtmlControlID))
                    {
                        // The password-only check applies to custom items only when their input
                        // type is password, compared case-insensitively.
                        SetElementValue(webBrowser, item.HtmlControlID, item.GetResolvedValue(), item.FormID, (item.InputType.ToLower() == "password" && webConnection.OnlySendPasswordInPasswordField));
                    }
                }
            }

            // The custom script runs after every field is filled and before the submit click, so
            // it can adjust filled values; a script error is logged and does not stop the submit.
            var javascript = PrepareCustomJavascript(connection, webConnection);
            if (!string.IsNullOrEmpty(javascript))
            {
                try
                {
                    webBrowser.ExecuteJavaScript(javascript);
                }
                catch (Exception ex)
                {
                    LogManager.LogDebug(ex);
                }

            }
            // The return value only reflects user name and password; domain, OTP and custom items
            // do not count toward it.
            var ret = userFill || passwordFill;
            if (!string.IsNullOrEmpty(webConnection.SubmitControlId))
            {
                // Submit needs a filled user name unless SubmitWithoutUserName is set, and a
                // filled password unless no password control is configured at all.
                if(userFill ||  webConnection.SubmitWithoutUserName)
                if (passwordFill || String.IsNullOrEmpty(webConnection.PasswordControlId))
                {
                    // alreadySubmited prevents a second click when the fill runs again on a later
                    // page load.
                    if (!alreadySubmited)
                    {
                        if (webConnection.AutoSubmit)
                        {
                            // The [ENTER] marker means no element is clicked here and submited
                            // stays false, so submitting is left to the caller.
                            if (webConnection.SubmitControlId.ToUpper() == "[ENTER]")
                                return ret;
                          
                            if (ClickElement(webBrowser, webConnection.SubmitControlId, webConnection.FormId))
                                submited = true;

                        }
                    }
                }
            }
            return ret;
        }

        public static string PrepareCustomJavascript(Connection connection, IWebConnection webConnection)
        {
            if (webConnection == null)
                return String.Empty;

            var javascript = string.Empty;
            // Prepare the javascript
            switch (webConnection.CustomJavaScriptType)
            {
                case WebBrowserCustomScriptType.Default:
                case WebBrowserCustomScriptType.Custom:
                    {
                        javascript = webConnection.CustomJavaScript;
                        break;
                    }
                case WebBrowserCustomScriptType.EmbeddedScript:
                    {
                        var linkID = webConnection.CustomJavaScriptLinkID;
                        if (!string.IsNullOrEmpty(linkID))
                        {
                            var tmpConnection = EngineCurrencyManager.DataSourceEngine.FindConnection(linkID);
                            if (tmpConnection == null)
                                tmpConnection = EngineCurrencyManager.GlobalEngine.FindConnection(linkID);
                            if (tmpConnection == null)
                                tmpConnection = EngineCurrencyManager.PrivateVaultEngine.FindConnection(linkID);

                            if (tmpConnection != null)
                            {
                                if (tmpConnection.Script.IsEmbeddedScript)
                                    javascript = tmpConnection.Script.EmbeddedScript;
                            }
                        }

                        break;
                    }
            }

            // Replace variable in the javascript
            return VariableManager.ReplaceVariables(javascript, connection);
        }

        // Make sure url is properly formatted and contain protocol else webview won't work
        public static bool EnsureWellFormattedUrl(string url, out string formattedUrl)
        {
            formattedUrl = null;
            try
            {
                var uri = new Uri(url, UriKind.RelativeOrAbsolute);
                if (!uri.IsAbsoluteUri || System.Text.RegularExpressions.Regex.IsMatch(url, @"^[\w.-]+:\d+(/|$)"))
                    uri = new Uri(Uri.UriSchemeHttps + Uri.SchemeDelimiter + uri?.ToString());

                if (uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp)
                    return false;

                formattedUrl = uri.AbsoluteUri;

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void SetProxy(IWebView webView, Connection connection)
        {
            // Only the first Jetsocat listener is used as the SOCKS5 proxy; with no listeners the
            // view is left without a proxy change.
            if (connection.HasVPN && connection.UseVPN && connection.VPN.Application == VPNApplication.JetsocatProxy && connection.Jetsocat != null)
            {
                if (connection.Jetsocat.Listeners.Length == 0)
                {
                    return;
                }

                var url = ConnectionBusinessHelper.BuildHost(connection.Jetsocat.Listeners[0].BindAddrHost, connection.Jetsocat.Listeners[0].BindAddrPort);
                webView.SetProxy("socks5://" + url);
            }
        }

        #region Private

        private static bool ClickElement(IWebView webView, string controlId, string formId)
        {
            if (webView == null)
            {
                return false;
            }

            if (controlId == null)
            {
                controlId = string.Empty;
            }

            controlId = HttpUtility.JavaScriptStringEncode(controlId);
            formId = HttpUtility.JavaScriptStringEncode(formId);

            // Same self-invoking pattern as SetElementValue: the page decides which element to
            // click, and this method reports true as soon as the script is sent, whatever the page
            // returned.
            var javascript = $@"(function(){{
                if ('{controlId.ToUpper()}' == '[SUBMIT]') {{
                    var elementsByTagName = document.getElementsByTagName(""input"");

                    for (var i = 0; i < elementsByTagName.length; i++) {{
                        var element = elementsByTagName.item(i);

                        if (element == null) {{
                            continue;
                        }}

                        if (element.getAttribute(""type"") != ""submit"") {{
                            continue;
                        }}

                        element.click();
                        return true;
                    }}

                    elementsByTagName = document.getElementsByTagName(""button"");

                    for (i = 0; i < elementsByTagName.length; i++) {{
                        var element = elementsByTagName.item(i);

                        if (element == null) {{
                            continue;
                        }}

                        if (element.getAttribute(""type"") != ""submit"") {{
                            continue;
                        }}

                        if (element.form == null) {{
                            continue;
                        }}

                        element.form.submit();
                        return true;
                    }}

                    return false;
                }}

                if ({(!string.IsNullOrEmpty(formId) ? $@"true" : $@"false")}) {{
                    if (document.getElementById('{formId}') != null) {{
                        document.getElementById('{formId}').submit();
                        return true;
                    }}

                    if (document.getElementsByName('{formId}')[0] != null) {{
                        document.getElementsByName('{formId}')[0].submit();
                        return true;
                    }}
                    
                    return false;
                }}

                if ({(!string.IsNullOrEmpty(controlId) ? $@"true" : $@"false")}) {{
                    if(document.getElementById('{controlId}') != null) {{
                        document.getElementById('{controlId}').click();
                        return true;
                    }}

                    if (document.getElementsByName('{controlId}') != null 
                        && document.getElementsByName('{controlId}').length > 0
                        && document.getElementsByName('{controlId}')[0] != null) {{
                        document.getElementsByName('{controlId}')[0].click();
                        return true;
                    }}

                    var elems = document.body.getElementsByTagName(""*"");

                    for (var i = 0; i < elems.length; i++) {{
                        if(elems[i].value != ""{controlId}"") {{
                            continue;
                        }}

                        elems[i].click();
                        return true;
                    }}
                }}

                return false;
            }})();";

            webView.ExecuteJavaScript(javascript);

            return true;
        }

        /// <summary>
        /// An empty or null value returns false without touching the page, so FillAutoLogin treats
        /// a blank user name or password as not filled. With checkPasswordInput set, the page
        /// script refuses to write unless the target element has type password.
        /// </summary>
        private static bool SetElementValue(IWebView webView, string controlId, string value, string formId, bool checkPasswordInput = false)
        {
            if (webView == null || String.IsNullOrEmpty(value))
                return false;

            if (controlId == null)
                controlId = String.Empty;

            // Encoding must happen before interpolation; a value such as O'Brien would otherwise
            // close the single-quoted literal and break the whole script.
            controlId = HttpUtility.JavaScriptStringEncode(controlId);
            value = HttpUtility.JavaScriptStringEncode(value);
            formId = HttpUtility.JavaScriptStringEncode(formId);

            // Built as one self-invoking script so the control id, value and form id are all
            // checked inside the page in a single call. The three strings are JavaScript-encoded
            // first so quotes or backslashes in a password cannot end the literal. Returns true
            // once the script has been handed to the view, not when the page actually found a
            // field.
            var javascript = $@"(function(){{
                if (""{controlId.ToUpper()}"" == ""[PASSWORD]"") {{
                    var elementsByTagName = document.getElementsByTagName(""input"");

                    if (elementsByTagName != null) {{
                        for (var i = 0; i < elementsByTagName.length; i++) {{
                            var element = elementsByTagName[i];
            
                            var elementType = element.getAttribute(""type"");
            
                            if (elementType == null) {{
                                elementType = """";
                            }}
            
                            if (elementType.toLowerCase() == ""password"") {{
                                element.value = '{value}';
                                return true;
                            }}
                        }}
                    }}
                }}

                if (""{controlId.ToUpper()}"" == ""[USERNAME]"") {{
                    var elementsByTagName = document.getElementsByTagName(""input"");

                    if (elementsByTagName != null) {{
                        for (var i = 1; i < elementsByTagName.length; i++) {{
                            var element = elementsByTagName[i];
                
                            var elementType = element.getAttribute(""type"");

                            if (elementType == null) {{
                                elementType = """";
                            }}
                
                            if (elementType.toLowerCase() == ""password"") {{
                                var usernamePosition = i - 1;
                                elementsByTagName[usernamePosition].value = '{value}';
                
                                return true;
                            }}
                        }}
                    }}
                }}

                if ({(checkPasswordInput ? $@"true" : $@"false")}) {{

                    var element = document.getElementById('{controlId}');
                    var elementType = """";

                    if (element == null) {{
                        var elementsByName = document.getElementsByName('{controlId}')

                        if (elementsByName != null && elementsByName.length > 0) {{
                            element = elementsByName[0];
                        }} else if (document.getElementsByClassName('{controlId}') != null 
                                && document.getElementsByClassName('{controlId}').length > 0 
                                && document.getElementsByClassName('{controlId}')[0] != null) {{
                            elementType = document.getElementsByClassName('{controlId}')[0].getAttribute(""type"");
                        }}
                    }}

                    if (elementType == null || elementType === """") {{
                        if (element == null) {{
                            return false;
                        }}

                        elementType = element.getAttribute(""type"");
                    }}

                    if (elementType == null || elementType.toLowerCase() != ""password"") {{
                        return false;
                    }}
                }}

                if ({(!string.IsNullOrEmpty(formId) ? $@"true" : $@"false")}) {{
                    document.forms['{formId}']['{controlId}'].value = '{value}';

                }} else {{
                    if (document.getElementById('{controlId}') != null) {{
                        document.getElementById('{controlId}').value = '{value}';
                    }} else if (document.getElementsByName('{controlId}')[0] != null) {{
                        document.getElementsByName('{controlId}')[0].value = '{value}';
                    }} else {{
                        var elems = document.body.getElementsByTagName(""*"");
                        var count = elems.length;
                        for(var i = 0; i < count; i++)
                        {{
                            if(elems[i].value == '{controlId}')
                            {{
                                elems[i].value = '{value}';
                                break;
                            }}
                        }}
                    }}
                }}

                return true;
            }})();";

            webView.ExecuteJavaScript(javascript);

            return true;
        }

        /// <summary>
        /// Returns 0 for an empty url or a missing or non-integer Content-Length, and -1 when the
        /// request fails, so callers can tell failure from unknown size.
        /// </summary>
        public static int GetWebFileSize(string url)
        {
            if (string.IsNullOrEmpty(url))
                return 0;
            
            try
            {
                var httpWebRequest = WebRequest.Create(url);

                ProxyManager.ApplyProxy(httpWebRequest);

                httpWebRequest.Method = "HEAD";
                using (var webResponse = httpWebRequest.GetResponse())
                {
                    if (int.TryParse(webResponse.Headers.Get("Content-Length"), out var fileSize))
                        return fileSize;
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex);
                return -1;
            }
        }

        /// <summary>
        /// Returns null when the url is empty or no response came back. For 304, 404 and 403 only
        /// the status code is filled; the body and LastModified are read only for other statuses.
        /// </summary>
        public static ModifiedSinceResponse ReadBytesFromWebIfModifiedSince(string url, DateTime lastModifiedUtc)
        {
            if (string.IsNullOrEmpty(url))
                return null;

            LogManager.LogDebug("Web request: " + url, DebugLevel.ThirdParty);

            ModifiedSinceResponse response = new ModifiedSinceResponse();

            // Protocol errors come back as responses rather than exceptions, which is why 404 and
            // 403 are status codes here.
            using var webResp = GetResponseIfModifiedSince(url, lastModifiedUtc);
            if (webResp == null)
                return null;

            response.StatusCode = webResp.StatusCode;
            if (!(webResp.StatusCode == HttpStatusCode.NotModified || webResp.StatusCode == HttpStatusCode.NotFound || webResp.StatusCode == HttpStatusCode.Forbidden))
            {
                response.LastModified = webResp.LastModified;

                using (Stream inputStream = webResp.GetResponseStream())
                using (MemoryStream memStream = new MemoryStream())
                {
                    StreamUtils.Copy(inputStream, memStream);
                    response.ByteArray = memStream.ToArray();
                }
            }

            return response;
        }

        /// <summary>
        /// Reads the whole response as text; request failures throw to the caller rather than being
        /// logged.
        /// </summary>
        public static string ReadFileContentFromWeb(string filenameUrl)
        {
            if (filenameUrl == null || String.IsNullOrEmpty(filenameUrl))
                return null;

            var webrequest = (HttpWebRequest)HttpWebRequest.Create(new Uri(filenameUrl));
            webrequest.KeepAlive = false;

            ProxyManager.ApplyProxy(webrequest);

            using (var webresponse = (HttpWebResponse)webrequest.GetResponse())
            {
                using (var stream = webresponse.GetResponseStream())
                {
                    if (stream != null)
                        using (var content = new StreamReader(stream))
                        {
                            return content.ReadToEnd();
                        }
                }
            }
            return null;
        }

        public static Stream ReadFileStreamFromWeb(string filenameUrl)
        {
            if (filenameUrl == null || String.IsNullOrEmpty(filenameUrl))
                return null;

            var webrequest = (HttpWebRequest)HttpWebRequest.Create(new Uri(filenameUrl));
            webrequest.KeepAlive = false;

            ProxyManager.ApplyProxy(webrequest);

            using (var webresponse = (HttpWebResponse)webrequest.GetResponse())
            {
                using (var stream = webresponse.GetResponseStream())
                {
                    if (stream != null)
                    {
                        // The body is copied into memory and rewound before the response is
                        // disposed, so the returned stream stays readable after the connection
                        // closes; the caller owns it.
                        var memStream = new MemoryStream();
                        StreamUtils.Copy(stream, memStream);
                        memStream.Position = 0;

                        return memStream;
                    }
                }
            }
            return null;
        }

        public static HttpWebResponse SaveFileStreamToWeb(string url, string content)
        {
            var webRequest = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));

            ProxyManager.ApplyProxy(webRequest);

            var contentByteArray = Encoding.UTF8.GetBytes(content);
            webRequest.Method = "PUT";
            webRequest.ContentLength = contentByteArray.Length;
            // The x-ms-blob-type header is what Azure Blob Storage expects on a PUT that creates a
            // block blob.
            webRequest.Headers.Add("x-ms-blob-type", "BlockBlob");

            using (var requestStream = webRequest.GetRequestStream())
            {
                requestStream.Write(contentByteArray, 0, contentByteArray.Length);
            }

            // The response is disposed before it is returned, so callers can read its status and
            // headers but not its body.
            using (var webResponse = (HttpWebResponse)webRequest.GetResponse()) //Just to check if it works, no real resonse needed
            {
                return webResponse;
            }
        }

        private static HttpWebResponse GetResponseIfModifiedSince(string url, DateTime dateTime)
        {
            if (String.IsNullOrEmpty(url))
                return null;

            try
            {
                LogManager.LogDebug("Web request: " + url, DebugLevel.ThirdParty);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));

                // MinValue means no previous copy, so the header is omitted and the full resource
                // is fetched.
                if (dateTime != DateTime.MinValue)
                    request.IfModifiedSince = dateTime;

                ProxyManager.ApplyProxy(request);

                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException webEx)
            {
                // Only protocol errors, which carry an HTTP response, are turned into a return
                // value; other web failures are rethrown, and non-web exceptions are logged and
                // give null.
                if (webEx.Status == WebExceptionStatus.ProtocolError)
                    return (HttpWebResponse)webEx.Response;
                else
                    throw;
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex);
            }
            return null;
        }

        #endregion
    }


    public class WebBrowserStreamBytesResult
    {
        public WebBrowserStreamBytesResult()
        {

        }

        public WebBrowserStreamBytesResult(byte[] byteArray, HttpWebResponse httpResponse)
        {
            this.ByteArray = byteArray;
            this.HttpResponse = httpResponse;
        }
        
        public byte[] ByteArray { get; set; }

        public HttpWebResponse HttpResponse { get; set; }
    }
}
