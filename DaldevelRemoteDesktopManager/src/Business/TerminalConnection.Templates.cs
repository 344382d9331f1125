namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The terminal's private key (ToPrivateKey/SetPrivateKey come from PrivateKeySettings).
    /// </summary>
    public partial class TerminalConnection : PrivateKeySettings
    {
    }
}
