namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: AutoIt.
    /// </summary>
    public class AutoITSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.AutoIT;

        public override string Name => "AutoIt";

        public override string SvgName => "AutoIT";
    }
}
