using Gtk;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// The comment and ticket number asked for when a session closes.
    /// </summary>
    public partial class GtkUIService
    {
        /// <summary>
        /// Asks until the required fields are filled; (null, ticketNumber) when cancelled.
        /// </summary>
        public (string? comment, string? ticketNumber) ShowConnectionLogCloseConnectionCommentView(string connectionName, DateTime startDate, string ticketNumber, bool commentRequired, bool ticketNumberRequired)
        {
            using (var dialog = new Dialog("Session closed", MainWindow, DialogFlags.Modal))
            {
                dialog.AddButton(Stock.Cancel, ResponseType.Cancel);
                dialog.AddButton(Stock.Ok, ResponseType.Ok);
                dialog.DefaultResponse = ResponseType.Ok;
                var comment = new Entry { ActivatesDefault = true };
                var ticket = new Entry(ticketNumber ?? string.Empty) { ActivatesDefault = true };
                dialog.ContentArea.PackStart(new Label($"{connectionName} (opened {startDate:g})") { Xalign = 0 }, false, false, 4);
                dialog.ContentArea.PackStart(new Label(commentRequired ? "Comment (required)" : "Comment") { Xalign = 0 }, false, false, 4);
                dialog.ContentArea.PackStart(comment, false, false, 4);
                dialog.ContentArea.PackStart(new Label(ticketNumberRequired ? "Ticket number (required)" : "Ticket number") { Xalign = 0 }, false, false, 4);
                dialog.ContentArea.PackStart(ticket, false, false, 4);
                dialog.ShowAll();
                (string? comment, string? ticketNumber) result = (null, ticketNumber);
                while ((ResponseType)dialog.Run() == ResponseType.Ok)
                {
                    if ((!commentRequired || comment.Text.Length > 0) && (!ticketNumberRequired || ticket.Text.Length > 0))
                    {
                        result = (comment.Text, ticket.Text);
                        break;
                    }
                }

                dialog.Destroy();
                return result;
            }
        }
    }
}
