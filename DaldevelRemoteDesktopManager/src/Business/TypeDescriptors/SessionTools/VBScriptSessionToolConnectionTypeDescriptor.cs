namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: VBScript.
    /// </summary>
    public class VBScriptSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.VBScript;

        public override string Name => "VBScript";

        public override string SvgName => "VBScript";
    }
}
