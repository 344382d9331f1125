namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Contact kind: Site.
    /// </summary>
    public class ContactTypeSiteDescriptor : ContactTypeDescriptor
    {
        public override ContactConnectionType ConnectionType => ContactConnectionType.Site;

        public override string Name => "Site";

        public override string SvgName => "Site";
    }
}
