namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: PsExec.
    /// </summary>
    public class PSExecSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.PSExec;

        public override string Name => "PsExec";

        public override string SvgName => "PSExec";
    }
}
