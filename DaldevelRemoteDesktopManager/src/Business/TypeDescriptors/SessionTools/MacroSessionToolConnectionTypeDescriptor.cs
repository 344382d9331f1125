namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: Macro.
    /// </summary>
    public class MacroSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.Macro;

        public override string Name => "Macro";

        public override string SvgName => "Macro";

        public override BaseSessionToolRunner CreateRunner()
        {
            return new MacroSessionToolRunner();
        }
    }
}
