using Daldevel.RemoteDesktopManager.Business;
using Gtk;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// Web-entry dialogs: a list of entries to pick from, and a form of the auto-fill fields
    /// asked at open.
    /// </summary>
    public partial class GtkUIService
    {
        /// <summary>
        /// The picked entry; null on Cancel, or on "None" when allowNone is set.
        /// </summary>
        public Connection ShowSelectEntry(Connection[] connections, bool allowNone)
        {
            MessageShown = true;
            var store = new ListStore(typeof(string), typeof(int));
            for (var i = 0; i < connections.Length; i++)
            {
                var connection = connections[i];
                store.AppendValues(string.IsNullOrEmpty(connection.Group) ? connection.Name : connection.Group + "\\" + connection.Name, i);
            }

            using (var dialog = new Dialog("Select an entry", MainWindow, DialogFlags.Modal))
            {
                var view = new TreeView(store) { HeadersVisible = false };
                view.AppendColumn("Name", new CellRendererText(), "text", 0);
                var scroll = new ScrolledWindow { HeightRequest = 300, WidthRequest = 400 };
                scroll.Add(view);
                dialog.ContentArea.PackStart(scroll, true, true, 0);
                dialog.AddButton("Cancel", ResponseType.Cancel);
                if (allowNone)
                {
                    dialog.AddButton("None", ResponseType.No);
                }

                dialog.AddButton("OK", ResponseType.Ok);
                dialog.ShowAll();
                var response = (ResponseType)dialog.Run();
                Connection selected = null;
                if (response == ResponseType.Ok && view.Selection.GetSelected(out TreeIter iter))
                {
                    selected = connections[(int)store.GetValue(iter, 1)];
                }

                dialog.Destroy();
                return selected;
            }
        }

        /// <summary>
        /// One field per item (hidden text for a password-type item); null on Cancel.
        /// </summary>
        public IEnumerable<WebCustomAutoFillHtmlItem> ShowWebCustomAutoFillPrompt(WebCustomAutoFillHtmlItem[] items)
        {
            MessageShown = true;
            using (var dialog = new Dialog("Auto-fill", MainWindow, DialogFlags.Modal))
            {
                var grid = new Grid { RowSpacing = 6, ColumnSpacing = 6, BorderWidth = 6 };
                var entries = new Entry[items.Length];
                for (var i = 0; i < items.Length; i++)
                {
                    var password = string.Equals(items[i].InputType, "password", StringComparison.OrdinalIgnoreCase);
                    grid.Attach(new Label(items[i].Name) { Xalign = 0 }, 0, i, 1, 1);
                    entries[i] = new Entry { Text = (password ? items[i].SecureValue : items[i].Value) ?? string.Empty, Visibility = !password, ActivatesDefault = true };
                    grid.Attach(entries[i], 1, i, 1, 1);
                }

                dialog.ContentArea.PackStart(grid, true, true, 0);
                dialog.AddButton("Cancel", ResponseType.Cancel);
                dialog.AddButton("OK", ResponseType.Ok);
                dialog.DefaultResponse = ResponseType.Ok;
                dialog.ShowAll();
                var response = (ResponseType)dialog.Run();
                List<WebCustomAutoFillHtmlItem> results = null;
                if (response == ResponseType.Ok)
                {
                    results = new List<WebCustomAutoFillHtmlItem>();
                    for (var i = 0; i < items.Length; i++)
                    {
                        var password = string.Equals(items[i].InputType, "password", StringComparison.OrdinalIgnoreCase);
                        results.Add(new WebCustomAutoFillHtmlItem
                        {
                            Name = items[i].Name,
                            InputType = items[i].InputType,
                            Value = password ? items[i].Value : entries[i].Text,
                            SecureValue = password ? entries[i].Text : items[i].SecureValue,
                        });
                    }
                }

                dialog.Destroy();
                return results;
            }
        }
    }
}
