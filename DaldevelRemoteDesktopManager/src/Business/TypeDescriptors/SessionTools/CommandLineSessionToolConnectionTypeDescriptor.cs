namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: Command Line.
    /// </summary>
    public class CommandLineSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.CommandLine;

        public override string Name => "Command Line";

        public override string SvgName => "CommandLine";

        public override bool CanExecuteStandalone => true;

        public override bool IsQuickScriptSupported => true;

        public override BaseSessionToolRunner CreateRunner()
        {
            return new CommandLineSessionToolRunner();
        }
    }
}
