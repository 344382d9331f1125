using System.Net;
using System.Net.Http;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The proxy of outgoing web requests: the options' DefaultProxy when it is on, no proxy when
    /// the options ignore the system proxy, else the system's (http_proxy on Linux).
    /// </summary>
    public static class ProxyManager
    {
        /// <summary>
        /// Null means a direct connection.
        /// </summary>
        public static IWebProxy GetWebProxy()
        {
            var options = OptionManager.Options;
            var settings = options?.DefaultProxy;
            if (settings != null && settings.UseProxy && !string.IsNullOrEmpty(settings.Host))
            {
                var proxy = new WebProxy(settings.Host, settings.Port) { BypassProxyOnLocal = settings.BypassProxyOnLocal };
                if (!string.IsNullOrEmpty(settings.UserName))
                {
                    proxy.Credentials = new NetworkCredential(settings.UserName, settings.Password);
                }

                return proxy;
            }

            if (options != null && options.IgnoreSystemProxy)
            {
                return null;
            }

            return WebRequest.GetSystemWebProxy();
        }

        public static void ApplyProxy(WebRequest request)
        {
            request.Proxy = GetWebProxy();
        }

        public static HttpClientHandler CreateProxyHttpClientHandler()
        {
            var proxy = GetWebProxy();
            // Mono's handler does not ask ServicePointManager: the program's certificate decision
            // (set there at start) is given to it.
            return new HttpClientHandler
            {
                Proxy = proxy,
                UseProxy = proxy != null,
                ServerCertificateCustomValidationCallback = (message, certificate, chain, errors) =>
                    ServicePointManager.ServerCertificateValidationCallback?.Invoke(message, certificate, chain, errors) ?? errors == System.Net.Security.SslPolicyErrors.None,
            };
        }
    }
}
