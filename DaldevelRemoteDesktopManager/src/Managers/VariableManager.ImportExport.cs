using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Variables applied to whole entries for export, and to one-off texts.
    /// </summary>
    public static partial class VariableManager
    {
        /// <summary>
        /// A copy of the entry with the variables of its name, host and group filled in (and of
        /// its description and custom fields when asked). Credentials are left as they are unless
        /// replaceCredential.
        /// </summary>
        public static Connection ApplyVariables(bool replaceCredential, bool decodeVariable, Connection connection, int level = 0, bool applyToDescription = false, bool applyToCustomFields = false)
        {
            var copy = connection.Clone(true, true);
            copy.Name = ReplaceVariables(copy.Name, connection, level);
            copy.Host = ReplaceVariables(copy.Host, connection, level);
            copy.Group = ReplaceVariables(copy.Group, connection, level);
            if (replaceCredential)
            {
                copy.Credentials.UserName = ReplaceVariables(copy.Credentials.UserName, connection, level);
                copy.Credentials.Domain = ReplaceVariables(copy.Credentials.Domain, connection, level);
            }

            if (applyToDescription)
            {
                copy.Description = ReplaceVariables(copy.Description, connection, level);
            }

            if (applyToCustomFields)
            {
                var meta = copy.MetaInformation;
                meta.CustomField1Value = ReplaceVariables(meta.CustomField1Value, connection, level);
                meta.CustomField2Value = ReplaceVariables(meta.CustomField2Value, connection, level);
                meta.CustomField3Value = ReplaceVariables(meta.CustomField3Value, connection, level);
                meta.CustomField4Value = ReplaceVariables(meta.CustomField4Value, connection, level);
                meta.CustomField5Value = ReplaceVariables(meta.CustomField5Value, connection, level);
            }

            return copy;
        }

        /// <summary>
        /// The text with the entry's variables filled in; xmlEncode escapes the inserted values.
        /// </summary>
        public static string FormatAddhoc(string text, bool xmlEncode, Connection connection)
        {
            return ReplaceVariables(text, connection, 0, xmlEncode);
        }
    }
}
