using System.Security;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.Results
{
    /// <summary>
    /// A table inside an overview (custom fields); Value is non-empty when it has rows.
    /// </summary>
    public class OverviewTable : OverviewRow
    {
        public string[] Headers { get; set; }

        public Entry[][] Rows { get; set; }

        /// <summary>
        /// A table cell; a hidden value is encrypted with the report password.
        /// </summary>
        public class Entry
        {
            public Entry(string value)
            {
                Value = value;
            }

            /// <summary>
            /// With encrypt and a password the value is encrypted; otherwise it is shown only when
            /// allowClearText, else masked.
            /// </summary>
            public Entry(string value, SecureString password, bool encrypt, bool allowClearText)
            {
                if (encrypt && password != null && password.Length > 0)
                {
                    Value = HtmlExportEncryption.Encrypt(value, password);
                    Encrypted = true;
                }
                else
                {
                    Value = allowClearText ? value : "********";
                }
            }

            public string Value { get; set; }

            public bool Encrypted { get; set; }
        }
    }
}
