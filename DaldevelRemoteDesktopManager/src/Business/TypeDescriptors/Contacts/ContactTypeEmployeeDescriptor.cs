namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Contact kind: Employee.
    /// </summary>
    public class ContactTypeEmployeeDescriptor : ContactTypeDescriptor
    {
        public override ContactConnectionType ConnectionType => ContactConnectionType.Employee;

        public override string Name => "Employee";

        public override string SvgName => "Employee";
    }
}
