using System.Net;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The shared cookie store, one container per site.
    /// </summary>
    public interface ICookiesService : IService
    {
        CookieContainer GetCookieContainer(string url);
    }
}
