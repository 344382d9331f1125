using System.Net;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// One cookie container per site (host name), shared by every request to it.
    /// </summary>
    public static class CookiesManager
    {
        private static readonly Dictionary<string, CookieContainer> containers = new Dictionary<string, CookieContainer>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The container of the url's host; a url that is not absolute is its own key.
        /// </summary>
        public static CookieContainer GetCookieContainer(string url)
        {
            var key = Uri.TryCreate(url, UriKind.Absolute, out var uri) ? uri.Host : url ?? string.Empty;
            lock (containers)
            {
                if (!containers.TryGetValue(key, out var container))
                {
                    container = new CookieContainer();
                    containers.Add(key, container);
                }

                return container;
            }
        }
    }
}
