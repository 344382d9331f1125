namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: PowerShell (remote).
    /// </summary>
    public class PowerShellSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.PowerShell;

        public override string Name => "PowerShell (remote)";

        public override string SvgName => "PowerShell";

        public override bool IsQuickScriptSupported => true;
    }
}
