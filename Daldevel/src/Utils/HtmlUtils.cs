using System.Net;

namespace Daldevel.Utils
{
    /// <summary>
    /// Text helpers for HTML and URLs.
    /// </summary>
    public static class HtmlUtils
    {
        public static string UrlDecode(string text)
        {
            return WebUtility.UrlDecode(text);
        }
    }
}
