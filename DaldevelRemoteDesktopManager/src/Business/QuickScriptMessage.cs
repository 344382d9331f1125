namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What a session tool sends to an open session as a quick script: the script text.
    /// </summary>
    public class QuickScriptMessage
    {
        public QuickScriptMessage(string script)
        {
            Script = script;
        }

        public string Script { get; }
    }
}
