namespace Daldevel.RemoteDesktopManager.RDPClient
{
    /// <summary>
    /// RDP server authentication level; the values are the .rdp "authentication level" numbers.
    /// </summary>
    public enum AuthentificationLevel
    {
    }

    /// <summary>
    /// RDP colour depth; the values are the .rdp "session bpp" numbers.
    /// </summary>
    public enum ScreenColor
    {
    }

    /// <summary>
    /// Where Windows key combinations go; the values are the .rdp "keyboardhook" numbers.
    /// </summary>
    public enum KeyboardHook
    {
    }

    /// <summary>
    /// Where the remote sound plays; the values are the .rdp "audiomode" numbers.
    /// </summary>
    public enum SoundHook
    {
    }
}
