namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Contact kind: Family.
    /// </summary>
    public class ContactTypeFamilyDescriptor : ContactTypeDescriptor
    {
        public override ContactConnectionType ConnectionType => ContactConnectionType.Family;

        public override string Name => "Family";

        public override string SvgName => "Family";
    }
}
