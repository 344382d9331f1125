using System.Security;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.Results
{
    /// <summary>
    /// A secret row: with a report password the value is cipher text that the page's
    /// jsencryption.js decrypts once the password is typed.
    /// </summary>
    public class OverviewRowPassword : OverviewRow
    {
        public OverviewRowPassword()
        {
        }

        public OverviewRowPassword(string className, string label, string value, HtmlExportParameters parameters)
        {
            ClassName = className;
            Label = label;
            if (parameters != null && parameters.Password != null && parameters.Password.Length > 0 && !parameters.AllowUnencryptedPassword)
            {
                Value = HtmlExportEncryption.Encrypt(value, parameters.Password);
                Encrypted = true;
            }
            else
            {
                Value = value;
            }
        }

        public bool Encrypted { get; set; }
    }
}
