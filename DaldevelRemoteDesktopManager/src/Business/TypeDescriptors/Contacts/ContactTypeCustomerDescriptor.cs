namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Contact kind: Customer.
    /// </summary>
    public class ContactTypeCustomerDescriptor : ContactTypeDescriptor
    {
        public override ContactConnectionType ConnectionType => ContactConnectionType.Customer;

        public override string Name => "Customer";

        public override string SvgName => "Customer";
    }
}
