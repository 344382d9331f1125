/*
 * Proxy settings for outgoing web traffic, forwarded to the static ProxyManager. Three forms are
 * offered: applying to a WebRequest, returning an IWebProxy, and building an HttpClientHandler.
 */
using System.Net;
using System.Net.Http;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class ProxyService : IProxyService
    {
        public string ServiceName => nameof(ProxyService);

        #region methods

        public void ApplyProxy(WebRequest request)
        {
            ProxyManager.ApplyProxy(request);
        }

        public IWebProxy GetWebProxy()
        {
            return ProxyManager.GetWebProxy();
        }

        /// <summary>
        /// Returns whatever handler the manager creates; this class does not cache or reuse it.
        /// </summary>
        public HttpClientHandler CreateProxyHttpClientHandler()
        {
            return ProxyManager.CreateProxyHttpClientHandler();
        }
        #endregion

    }


}
