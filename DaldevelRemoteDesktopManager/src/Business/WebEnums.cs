namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Where a web entry's custom script comes from: its own text (Default, Custom) or another
    /// entry's embedded script.
    /// </summary>
    public enum WebBrowserCustomScriptType
    {
        Default,
        Custom,
        EmbeddedScript,
    }

    /// <summary>
    /// The outcome of an OTP generation; Code is set only on Success.
    /// </summary>
    public enum OTPResultStatus
    {
        Success,
        NotConfigured,
        NotFound,
        InvalidKey,
    }
}
