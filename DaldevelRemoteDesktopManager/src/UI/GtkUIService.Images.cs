using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Gtk;
using DialogResult = System.Windows.Forms.DialogResult;
using Image = Daldevel.Drawing.Image;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// Custom image dialogs: a choice among options, the vault folder, a checked list of the
    /// images and the duplicate prompt.
    /// </summary>
    public partial class GtkUIService
    {
        public Tuple<DialogResult, int> ShowGenericCommandLinkPrompt(Image image, string message, string[] options)
        {
            MessageShown = true;
            using (var dialog = new Dialog(ApplicationManager.ApplicationName, MainWindow, DialogFlags.Modal))
            {
                var box = new Box(Orientation.Horizontal, 8);
                if (image != null)
                {
                    box.PackStart(new Gtk.Image(image.ToPixbuf()), false, false, 4);
                }

                box.PackStart(new Label(message) { Wrap = true, Xalign = 0 }, true, true, 4);
                dialog.ContentArea.PackStart(box, false, false, 4);
                for (int i = 0; i < options.Length; i++)
                {
                    dialog.AddButton(options[i], i);
                }

                dialog.AddButton("Cancel", ResponseType.Cancel);
                dialog.ShowAll();
                int response = dialog.Run();
                dialog.Destroy();
                return response >= 0 && response < options.Length
                    ? Tuple.Create(DialogResult.OK, response)
                    : Tuple.Create(DialogResult.Cancel, -1);
            }
        }

        public MigrateVaultCustomImagesResult ShowMigrateVaultCustomImages()
        {
            MessageShown = true;
            string folder = ShowTextFieldDialog("Migrate custom images", null, "Folder of the vault's images (empty for the root)");
            return new MigrateVaultCustomImagesResult { Canceled = folder == null, Folder = folder };
        }

        public MigrateCertainCustomImagesResult ShowMigrateCertainCustomImages(IEnumerable<byte[]> images)
        {
            MessageShown = true;
            var list = images.ToList();
            var store = new ListStore(typeof(bool), typeof(Gdk.Pixbuf), typeof(int));
            for (int i = 0; i < list.Count; i++)
            {
                store.AppendValues(true, ImageManager.GetImageFromImageBytes(list[i], 32)?.ToPixbuf(), i);
            }

            using (var dialog = new Dialog("Select the images to migrate", MainWindow, DialogFlags.Modal))
            {
                var view = new TreeView(store) { HeadersVisible = false };
                var toggle = new CellRendererToggle();
                toggle.Toggled += (o, e) =>
                {
                    if (store.GetIter(out TreeIter iter, new TreePath(e.Path)))
                    {
                        store.SetValue(iter, 0, !(bool)store.GetValue(iter, 0));
                    }
                };
                view.AppendColumn("", toggle, "active", 0);
                view.AppendColumn("", new CellRendererPixbuf(), "pixbuf", 1);
                var scroll = new ScrolledWindow { HeightRequest = 300, WidthRequest = 300 };
                scroll.Add(view);
                dialog.ContentArea.PackStart(scroll, true, true, 0);
                dialog.ContentArea.PackStart(new Label("Folder of the vault's images (empty for the root)") { Xalign = 0 }, false, false, 4);
                var folder = new Entry();
                dialog.ContentArea.PackStart(folder, false, false, 4);
                dialog.AddButton("Cancel", ResponseType.Cancel);
                dialog.AddButton("OK", ResponseType.Ok);
                dialog.ShowAll();
                var response = (ResponseType)dialog.Run();

                var result = new MigrateCertainCustomImagesResult { Canceled = response != ResponseType.Ok, Folder = folder.Text, Images = new List<CustomImageInfo>() };
                store.Foreach((model, path, iter) =>
                {
                    if ((bool)model.GetValue(iter, 0))
                    {
                        result.Images.Add(new CustomImageInfo { OriginalByteArray = list[(int)model.GetValue(iter, 2)] });
                    }

                    return false;
                });
                dialog.Destroy();
                return result;
            }
        }

        public MigrateDuplicateCustomImagesResult ShowMigrateDuplicateCustomImages(Image image, string folder)
        {
            MessageShown = true;
            using (var dialog = new Dialog("Duplicate image", MainWindow, DialogFlags.Modal))
            {
                var box = new Box(Orientation.Horizontal, 8);
                if (image != null)
                {
                    box.PackStart(new Gtk.Image(image.ToPixbuf()), false, false, 4);
                }

                box.PackStart(new Label($"The same image is already in {folder}.") { Wrap = true, Xalign = 0 }, true, true, 4);
                dialog.ContentArea.PackStart(box, false, false, 4);
                var applyToAll = new CheckButton("Apply to all duplicates");
                dialog.ContentArea.PackStart(applyToAll, false, false, 4);
                dialog.AddButton("Use existing", 0);
                dialog.AddButton("Use new", 1);
                dialog.AddButton("Skip", 2);
                dialog.ShowAll();
                int response = dialog.Run();
                var result = new MigrateDuplicateCustomImagesResult { Result = response >= 0 && response <= 2 ? response : 2, ApplyToAllDuplicates = applyToAll.Active };
                dialog.Destroy();
                return result;
            }
        }
    }
}
