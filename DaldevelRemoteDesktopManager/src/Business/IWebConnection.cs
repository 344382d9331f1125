namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The web-browser settings of an entry that the auto-login and web-view code read: the
    /// page's field IDs, the values written into them, submit and private-session choices and
    /// the custom script.
    /// </summary>
    public interface IWebConnection
    {
        string FormId { get; }

        string UserNameControlId { get; }

        string WebBrowserUserName { get; }

        string PasswordControlId { get; }

        string WebBrowserPassword { get; }

        /// <summary>
        /// Writes the password only into an input of type password.
        /// </summary>
        bool OnlySendPasswordInPasswordField { get; }

        string DomainControlId { get; }

        string WebBrowserDomain { get; }

        string OTPControlId { get; }

        /// <summary>
        /// The name of the private-vault entry that holds the OTP key; empty when the entry holds
        /// its own.
        /// </summary>
        string OTPPrivateVaultSearchString { get; }

        WebCustomAutoFillHtmlItem[] CustomAutoFillHtmlItems { get; }

        /// <summary>
        /// The submit control's ID, or [SUBMIT] (the page's first submit input or button) or
        /// [ENTER] (left to the caller).
        /// </summary>
        string SubmitControlId { get; }

        bool SubmitWithoutUserName { get; }

        bool AutoSubmit { get; }

        bool PrivateSession { get; }

        WebPrivateSessionMode PrivateSessionMode { get; }

        WebBrowserCustomScriptType CustomJavaScriptType { get; }

        string CustomJavaScript { get; }

        /// <summary>
        /// The ID of the entry whose embedded script runs, for WebBrowserCustomScriptType.EmbeddedScript.
        /// </summary>
        string CustomJavaScriptLinkID { get; }
    }
}
