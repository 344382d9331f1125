namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: SSH Command Line.
    /// </summary>
    public class SSHCommandLineSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.SSHCommandLine;

        public override string Name => "SSH Command Line";

        public override string SvgName => "SSHCommandLine";

        public override bool IsQuickScriptSupported => true;
    }
}
