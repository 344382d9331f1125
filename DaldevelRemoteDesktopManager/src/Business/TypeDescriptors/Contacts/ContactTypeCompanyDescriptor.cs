namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Contact kind: Company.
    /// </summary>
    public class ContactTypeCompanyDescriptor : ContactTypeDescriptor
    {
        public override ContactConnectionType ConnectionType => ContactConnectionType.Company;

        public override string Name => "Company";

        public override string SvgName => "Company";
    }
}
