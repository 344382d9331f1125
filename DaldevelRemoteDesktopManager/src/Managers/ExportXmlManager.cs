using System.Security;
using System.Text;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// XML elements of the XML export, with escaped text.
    /// </summary>
    public static class ExportXmlManager
    {
        public static string GetXmlNode(string name, string value)
        {
            return $"<{name}>{SecurityElement.Escape(value ?? string.Empty)}</{name}>";
        }

        /// <summary>
        /// Appends the element only when the value is not empty.
        /// </summary>
        public static void AddXmlNode(StringBuilder builder, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                builder.Append(GetXmlNode(name, value));
            }
        }
    }
}
