namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: Database Query.
    /// </summary>
    public class DatabaseQuerySessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.DatabaseQuery;

        public override string Name => "Database Query";

        public override string SvgName => "DatabaseQuery";
    }
}
