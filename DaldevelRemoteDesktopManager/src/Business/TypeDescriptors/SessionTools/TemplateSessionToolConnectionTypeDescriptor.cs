namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: Template.
    /// </summary>
    public class TemplateSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.Template;

        public override string Name => "Template";

        public override string SvgName => "Template";
    }
}
