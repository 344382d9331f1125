namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: AppleScript.
    /// </summary>
    public class AppleScriptSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.AppleScript;

        public override string Name => "AppleScript";

        public override string SvgName => "AppleScript";
    }
}
