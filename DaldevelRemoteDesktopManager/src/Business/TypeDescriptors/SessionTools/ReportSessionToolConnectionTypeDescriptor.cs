namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: Report.
    /// </summary>
    public class ReportSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.Report;

        public override string Name => "Report";

        public override string SvgName => "Report";
    }
}
