namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One connection event of an entry (before/after connect or disconnect): its kind and the
    /// settings of that kind.
    /// </summary>
    public class ConnectionEventInfo
    {
        public ConnectionEventType EventType { get; set; }

        /// <summary>
        /// Shell command line run for CommandLine.
        /// </summary>
        public string CommandLine { get; set; }

        /// <summary>
        /// Script file run through the shell for Script.
        /// </summary>
        public string ScriptFileName { get; set; }

        /// <summary>
        /// True: the command runs in the program's working directory; false: in the user's home.
        /// </summary>
        public bool UseDefaultWorkingDirectory { get; set; } = true;

        public bool WaitForExit { get; set; }

        /// <summary>
        /// Seconds to wait for the command when WaitForExit is set; 0 waits without limit.
        /// </summary>
        public int Timeout { get; set; }

        public bool RunAsAdmin { get; set; }

        /// <summary>
        /// True: the command's window stays open after it ends (runs in a terminal).
        /// </summary>
        public bool Pause { get; set; }

        /// <summary>
        /// Seconds to wait before the command starts.
        /// </summary>
        public int WaitBeforeStart { get; set; }

        /// <summary>
        /// Text shown for Message.
        /// </summary>
        public string PromptMessage { get; set; }

        /// <summary>
        /// ID of the session-tool entry run for Macro.
        /// </summary>
        public string MacroScriptConnectionID { get; set; }

        /// <summary>
        /// Text (variables allowed) put on the clipboard for CopyToClipboard.
        /// </summary>
        public string CopyToClipboard { get; set; }

        public ConnectionEventInfo Clone()
        {
            return (ConnectionEventInfo)MemberwiseClone();
        }
    }
}
