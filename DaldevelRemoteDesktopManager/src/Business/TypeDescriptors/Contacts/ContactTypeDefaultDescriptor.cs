namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Contact kind: Default.
    /// </summary>
    public class ContactTypeDefaultDescriptor : ContactTypeDescriptor
    {
        public override ContactConnectionType ConnectionType => ContactConnectionType.Default;

        public override string Name => "Default";

        public override string SvgName => "Contact";
    }
}
