namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: WMI.
    /// </summary>
    public class WMISessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.WMI;

        public override string Name => "WMI";

        public override string SvgName => "WMI";
    }
}
