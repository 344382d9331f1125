using System.Net;
using System.Net.Http;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The proxy of outgoing web requests.
    /// </summary>
    public interface IProxyService : IService
    {
        void ApplyProxy(WebRequest request);
        IWebProxy GetWebProxy();
        HttpClientHandler CreateProxyHttpClientHandler();
    }
}
