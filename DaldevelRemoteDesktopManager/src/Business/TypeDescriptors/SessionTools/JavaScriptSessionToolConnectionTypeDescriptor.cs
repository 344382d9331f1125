namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: JavaScript.
    /// </summary>
    public class JavaScriptSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.JavaScript;

        public override string Name => "JavaScript";

        public override string SvgName => "JavaScript";
    }
}
