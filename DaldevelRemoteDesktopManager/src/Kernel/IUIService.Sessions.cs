namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The question asked when a session closes.
    /// </summary>
    public partial interface IUIService
    {
        (string? comment, string? ticketNumber) ShowConnectionLogCloseConnectionCommentView(string connectionName, DateTime startDate, string ticketNumber, bool commentRequired, bool ticketNumberRequired);
    }
}
