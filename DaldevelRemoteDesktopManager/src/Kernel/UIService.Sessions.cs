namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The session-close question, handed on to the registered IUIService.
    /// </summary>
    public static partial class UIService
    {
        public static (string? comment, string? ticketNumber) ShowConnectionLogCloseConnectionCommentView(string connectionName, DateTime startDate, string ticketNumber, bool commentRequired, bool ticketNumberRequired)
            => Service.ShowConnectionLogCloseConnectionCommentView(connectionName, startDate, ticketNumber, commentRequired, ticketNumberRequired);
    }
}
