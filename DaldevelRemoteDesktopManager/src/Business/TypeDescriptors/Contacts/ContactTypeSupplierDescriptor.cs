namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Contact kind: Supplier.
    /// </summary>
    public class ContactTypeSupplierDescriptor : ContactTypeDescriptor
    {
        public override ContactConnectionType ConnectionType => ContactConnectionType.Supplier;

        public override string Name => "Supplier";

        public override string SvgName => "Supplier";
    }
}
