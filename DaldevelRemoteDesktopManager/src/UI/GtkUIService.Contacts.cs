using Gtk;
using CredentialInfo = global::RemoteDesktopManager.AddOn.CredentialInfo;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// The contact dialogs.
    /// </summary>
    public partial class GtkUIService
    {
        /// <summary>
        /// User name, domain and password of a contact in one dialog; in view mode the fields are
        /// read-only and there is only a Close button. OK writes the fields back to credentialInfo.
        /// </summary>
        public bool EditContactCredentials(CredentialInfo credentialInfo, bool isViewMode)
        {
            using (var dialog = new Dialog("Contact credentials", MainWindow, DialogFlags.Modal))
            {
                var userName = new Entry(credentialInfo.UserName ?? string.Empty) { IsEditable = !isViewMode };
                var domain = new Entry(credentialInfo.Domain ?? string.Empty) { IsEditable = !isViewMode };
                var password = new Entry(credentialInfo.Password ?? string.Empty) { IsEditable = !isViewMode, Visibility = false, ActivatesDefault = true };
                var grid = new Grid { RowSpacing = 4, ColumnSpacing = 8, BorderWidth = 6 };
                grid.Attach(new Label("User name") { Xalign = 0 }, 0, 0, 1, 1);
                grid.Attach(userName, 1, 0, 1, 1);
                grid.Attach(new Label("Domain") { Xalign = 0 }, 0, 1, 1, 1);
                grid.Attach(domain, 1, 1, 1, 1);
                grid.Attach(new Label("Password") { Xalign = 0 }, 0, 2, 1, 1);
                grid.Attach(password, 1, 2, 1, 1);
                dialog.ContentArea.PackStart(grid, true, true, 0);
                if (isViewMode)
                {
                    dialog.AddButton(Stock.Close, ResponseType.Close);
                }
                else
                {
                    dialog.AddButton(Stock.Cancel, ResponseType.Cancel);
                    dialog.AddButton(Stock.Ok, ResponseType.Ok);
                    dialog.DefaultResponse = ResponseType.Ok;
                }

                dialog.ShowAll();
                bool confirmed = (ResponseType)dialog.Run() == ResponseType.Ok && !isViewMode;

                if (confirmed)
                {
                    credentialInfo.UserName = userName.Text;
                    credentialInfo.Domain = domain.Text;
                    credentialInfo.Password = password.Text;
                }

                dialog.Destroy();
                return confirmed;
            }
        }
    }
}
