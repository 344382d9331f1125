namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Session tool: Jitbit Macro Recorder.
    /// </summary>
    public class JitbitMarcoRecorderSessionToolConnectionTypeDescriptor : SessionToolConnectionTypeDescriptor
    {
        public override SessionToolConnectionType ConnectionType => SessionToolConnectionType.JitbitMacroRecorder;

        public override string Name => "Jitbit Macro Recorder";

        public override string SvgName => "JitbitMacroRecorder";
    }
}
