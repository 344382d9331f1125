using System.Text;
using System.Text.RegularExpressions;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Plain text of an RTF document: control words and groups are dropped, \par becomes a line.
    /// </summary>
    public static class RtfHelper
    {
        public static string ToText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf) || !rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
            {
                return rtf;
            }

            var text = Regex.Replace(rtf, @"\{\\\*[^{}]*\}|\{\\(fonttbl|colortbl|stylesheet|info)[^{}]*(\{[^{}]*\}[^{}]*)*\}", string.Empty);
            text = Regex.Replace(text, @"\\par[d]?\b ?", "\n");
            text = Regex.Replace(text, @"\\'([0-9a-fA-F]{2})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
            text = Regex.Replace(text, @"\\[a-zA-Z]+-?\d* ?", string.Empty);
            text = text.Replace("\\{", "{").Replace("\\}", "}").Replace("\\\\", "\\");
            text = text.Replace("{", string.Empty).Replace("}", string.Empty);
            return text.Trim();
        }
    }
}
