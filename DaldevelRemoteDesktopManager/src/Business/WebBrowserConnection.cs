using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The web-browser settings of an entry (Connection.Web), kept with the entry in its XML.
    /// </summary>
    public class WebBrowserConnection : IWebConnection
    {
        [DefaultValue(null)]
        public string FormId { get; set; }

        [DefaultValue(null)]
        public string UserNameControlId { get; set; }

        [DefaultValue(null)]
        public string WebBrowserUserName { get; set; }

        [DefaultValue(null)]
        public string PasswordControlId { get; set; }

        [DefaultValue(null)]
        public string WebBrowserPassword { get; set; }

        [DefaultValue(false)]
        public bool OnlySendPasswordInPasswordField { get; set; }

        [DefaultValue(null)]
        public string DomainControlId { get; set; }

        [DefaultValue(null)]
        public string WebBrowserDomain { get; set; }

        [DefaultValue(null)]
        public string OTPControlId { get; set; }

        [DefaultValue(null)]
        public string OTPPrivateVaultSearchString { get; set; }

        /// <summary>
        /// The base-32 shared key of the entry's TOTP codes (RFC 6238).
        /// </summary>
        [DefaultValue(null)]
        public string OTPKey { get; set; }

        public WebCustomAutoFillHtmlItem[] CustomAutoFillHtmlItems { get; set; } = new WebCustomAutoFillHtmlItem[0];

        [DefaultValue(null)]
        public string SubmitControlId { get; set; }

        [DefaultValue(false)]
        public bool SubmitWithoutUserName { get; set; }

        [DefaultValue(false)]
        public bool AutoSubmit { get; set; }

        [DefaultValue(false)]
        public bool PrivateSession { get; set; }

        [DefaultValue(WebPrivateSessionMode.Default)]
        public WebPrivateSessionMode PrivateSessionMode { get; set; }

        [DefaultValue(WebBrowserCustomScriptType.Default)]
        public WebBrowserCustomScriptType CustomJavaScriptType { get; set; }

        [DefaultValue(null)]
        public string CustomJavaScript { get; set; }

        [DefaultValue(null)]
        public string CustomJavaScriptLinkID { get; set; }
    }
}
