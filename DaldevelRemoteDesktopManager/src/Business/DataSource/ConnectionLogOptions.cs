namespace Daldevel.RemoteDesktopManager.Business.DataSource
{
    /// <summary>
    /// What the log asks for when a session closes: a comment (maybe required) and a ticket number.
    /// </summary>
    public class ConnectionLogOptions
    {
        public bool PromptComment { get; set; }

        public bool CommentRequired { get; set; }

        public bool TicketNumberRequiered { get; set; }
    }
}
