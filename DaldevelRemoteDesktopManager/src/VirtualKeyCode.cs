namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// Virtual key codes, with the Win32 values.
    /// </summary>
    public enum VirtualKeyCode : ushort
    {
        TAB = 0x09,
        RETURN = 0x0D,
        CONTROL = 0x11,
        MENU = 0x12,
        DELETE = 0x2E,
    }
}
