namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: PowerShell (local).
    /// </summary>
    public class PowerShellLocalSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.PowerShellLocal;

        public override string Name => "PowerShell (local)";

        public override string SvgName => "PowerShell";
    }
}
