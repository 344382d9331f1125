/*
 * Gives callers a CookieContainer for a URL by delegating to the static CookiesManager; the
 * service holds no state, so any caching or sharing of containers is decided there.
 */
using Daldevel.RemoteDesktopManager.Managers;
using System.Net;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class CookiesService : ICookiesService
    {
        public string ServiceName
        {
            get
            {
                return "CookiesService";
            }
        }
        public CookieContainer GetCookieContainer(string url)
        {
            return CookiesManager.GetCookieContainer(url);
        }
    }
}
