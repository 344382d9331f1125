namespace Daldevel.RemoteDesktopManager.Business.Connectors.Results
{
    /// <summary>
    /// The messages of one applied synchronizer result, one line each; empty when nothing changed.
    /// </summary>
    public class SyncConnectionLog
    {
        private readonly System.Text.StringBuilder message = new System.Text.StringBuilder();

        public string Message => message.ToString();

        public void AddMessage(string text)
        {
            message.AppendLine(text);
        }
    }
}
