namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Contact kind: Support.
    /// </summary>
    public class ContactTypeSupportDescriptor : ContactTypeDescriptor
    {
        public override ContactConnectionType ConnectionType => ContactConnectionType.Support;

        public override string Name => "Support";

        public override string SvgName => "Support";
    }
}
