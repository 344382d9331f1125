namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: WASP.
    /// </summary>
    public class WaspSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.Wasp;

        public override string Name => "WASP";

        public override string SvgName => "Wasp";
    }
}
