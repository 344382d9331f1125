using System.Security;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Replaces the $VARIABLE$ tokens of a text with values of an entry.
    /// </summary>
    public static partial class VariableManager
    {
        private const int MaxLevel = 3;

        /// <summary>
        /// Known variables: $NAME$, $GROUP$, $HOST$, $USERNAME$, $DOMAIN$, $PASSWORD$ (the credentials are
        /// those of the entry's tool block). A value that itself holds variables is replaced again,
        /// up to three levels deep. A variable the entry has no value for stays in the text. With
        /// xmlEncode the values are escaped for XML text.
        /// </summary>
        public static string ReplaceVariables(string text, Connection connection, int level = 0, bool xmlEncode = false)
        {
            if (string.IsNullOrEmpty(text) || connection == null || text.IndexOf('$') < 0)
            {
                return text;
            }
            Dictionary<string, string> variables = new Dictionary<string, string>
            {
                { "$NAME$", connection.Name },
                { "$GROUP$", connection.Group },
                { HostVariable, connection.Host },
                { "$USERNAME$", connection.Tools?.UserName },
                { "$DOMAIN$", connection.Tools?.Domain },
                { "$PASSWORD$", connection.Tools?.Password },
            };
            foreach (KeyValuePair<string, string> variable in variables)
            {
                if (variable.Value == null || text.IndexOf(variable.Key, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    continue;
                }
                string value = variable.Value;
                if (level < MaxLevel)
                {
                    value = ReplaceVariables(value, connection, level + 1, false);
                }
                if (xmlEncode)
                {
                    value = SecurityElement.Escape(value);
                }
                text = ReplaceIgnoreCase(text, variable.Key, value);
            }
            return text;
        }

        private static string ReplaceIgnoreCase(string text, string token, string value)
        {
            int index = text.IndexOf(token, StringComparison.OrdinalIgnoreCase);
            while (index >= 0)
            {
                text = text.Substring(0, index) + value + text.Substring(index + token.Length);
                index = text.IndexOf(token, index + value.Length, StringComparison.OrdinalIgnoreCase);
            }
            return text;
        }
    }
}
