namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: AutoHotkey.
    /// </summary>
    public class AutoHotKeySessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.AutoHotKey;

        public override string Name => "AutoHotkey";

        public override string SvgName => "AutoHotKey";
    }
}
