using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An extra page field that the auto-login fills: its control and form IDs, its input type
    /// and its value (a password-type item keeps it in SecureValue); Prompt asks for the value at
    /// open.
    /// </summary>
    public class WebCustomAutoFillHtmlItem
    {
        [DefaultValue(null)]
        public string Name { get; set; }

        [DefaultValue(null)]
        public string HtmlControlID { get; set; }

        [DefaultValue(null)]
        public string FormID { get; set; }

        [DefaultValue(null)]
        public string InputType { get; set; }

        [DefaultValue(null)]
        public string Value { get; set; }

        [DefaultValue(null)]
        public string SecureValue { get; set; }

        [DefaultValue(false)]
        public bool Prompt { get; set; }

        /// <summary>
        /// SecureValue for a password-type item, else Value.
        /// </summary>
        public string GetResolvedValue()
        {
            return string.Equals(InputType, "password", StringComparison.OrdinalIgnoreCase) ? SecureValue : Value;
        }
    }
}
