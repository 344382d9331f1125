using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Gtk;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// The import and export menu of the main window.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// The folder of the selected row (a folder, or an entry's folder); empty at the top.
        /// </summary>
        public string CurrentGroup
        {
            get
            {
                if (!TreeView.Selection.GetSelected(out var model, out var iter))
                {
                    return string.Empty;
                }

                var entry = SelectedConnection;
                if (entry != null)
                {
                    return entry.Group ?? string.Empty;
                }

                var path = (string)model.GetValue(iter, 0);
                while (model.IterParent(out var parent, iter))
                {
                    path = (string)model.GetValue(parent, 0) + "\\" + path;
                    iter = parent;
                }

                return path;
            }
        }

        private void AddImportExportMenu()
        {
            var menu = AddMenu("_Import/Export");
            AddMenuItem(menu, "_Import file", ImportFile);
            AddMenuItem(menu, "Export .rd_m", () => Export("rdm", (file, entries) => ImportExportManager.ExportToRDMFile(file, entries, new ConnectionExportSettings())));
            AddMenuItem(menu, "Export .rd_x", () => Export("rdx", (file, entries) => ImportExportManager.ExportToRDXFile(file, entries, new ConnectionExportSettings())));
            AddMenuItem(menu, "Export _CSV (zip)", () => Export("zip", (file, entries) => ImportExportManager.ExportConnectionToCsvFile(entries, file, AskPassword())));
            AddMenuItem(menu, "Export _XML (zip)", () => Export("zip", (file, entries) => ImportExportManager.ExportConnectionToXmlFile(entries, file, AskPassword())));
            AddMenuItem(menu, "Export _host list", () => Export("csv", (file, entries) => ImportExportManager.ExportToCsvFile(file, entries, false)));
            AddMenuItem(menu, "Export HTML _overview", () => Export("html", (file, entries) => ImportExportManager.ExportConnectionToHtmlFile(entries, file, AskPassword())));
            AddMenuItem(menu, "Clipboard _diagnostic report", ClipboardDiagnosticReport);

            var sessions = AddMenu("_Sessions");
            AddMenuItem(sessions, "_Open", () => OnSelected(entry => ActionManager.OpenConnection(entry, null)));
            AddMenuItem(sessions, "_Quick connect", QuickConnect);
            AddMenuItem(sessions, "_Close session", () => OnSelected(entry => OpenedConnectionManager.Close(entry)));
            AddMenuItem(sessions, "_Playlists", OpenPlayList);

            var help = AddMenu("_Help");
            AddMenuItem(help, "_Credits", ShowCredits);
            AddMenuItem(help, "Sign in to the _online account", () => ServiceContainer.Resolve<IRDMOService>().Login(true, false));
        }

        /// <summary>
        /// The open-source components with their licences; the chosen one's text shows below.
        /// </summary>
        private void ShowCredits()
        {
            var licenses = OpenSourceManager.OpenSourceLicenses;
            using (var dialog = new Dialog("Credits", this, DialogFlags.Modal, Stock.Close, ResponseType.Close))
            {
                var list = new ComboBoxText();
                foreach (var license in licenses)
                {
                    list.AppendText($"{license.Name} {license.Version} ({license.LicenseName})");
                }

                var text = new TextView { Editable = false, WrapMode = WrapMode.Word };
                list.Changed += (sender, args) => text.Buffer.Text = list.Active < 0 ? string.Empty : licenses[list.Active].GetLicenseText() ?? licenses[list.Active].Website ?? licenses[list.Active].SourceLink ?? string.Empty;
                dialog.ContentArea.PackStart(list, false, false, 4);
                var scroll = new ScrolledWindow { HeightRequest = 400, WidthRequest = 600 };
                scroll.Add(text);
                dialog.ContentArea.PackStart(scroll, true, true, 4);
                list.Active = licenses.Length > 0 ? 0 : -1;
                dialog.ShowAll();
                dialog.Run();
                dialog.Destroy();
            }
        }

        private void QuickConnect()
        {
            var host = UIService.ShowTextFieldDialog("Quick connect", null, "Host ([user@]host[:port])");
            if (host != null)
            {
                ServiceContainer.Resolve<IQuickConnectService>().QuickConnect(new QuickConnectParameter { Host = host });
            }
        }

        /// <summary>
        /// Opens the entries of the saved playlist whose name is chosen.
        /// </summary>
        private void OpenPlayList()
        {
            var playLists = PlayListManager.GetPlayLists();
            var name = UIService.ShowTextFieldDialog("Playlists", playLists.FirstOrDefault()?.Name, "Playlist: " + string.Join(", ", playLists.Select(p => p.Name)));
            var playList = playLists.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (playList == null)
            {
                return;
            }

            foreach (var entry in PlayListManager.GetConnections(playList))
            {
                ActionManager.OpenConnection(entry, null);
            }
        }

        private void ImportFile()
        {
            var file = UIService.ShowOpenFileDialog("Import file");
            if (file == null)
            {
                return;
            }

            if (string.Equals(System.IO.Path.GetExtension(file), ".rdx", StringComparison.OrdinalIgnoreCase))
            {
                foreach (var vaultExport in ImportExportManager.GetRDMVaultExportsFromFile(file))
                {
                    ImportExportManager.ImportFromRDMFile(CurrentGroup, vaultExport.RDMExport);
                }
            }
            else
            {
                ImportExportManager.ImportOrLinkFiles(new[] { file }, ImportExportManager.GetCurrentGroupUserChoice());
            }
        }

        /// <summary>
        /// Exports the selected entry, or all entries when none is selected, to a file chosen by
        /// the user.
        /// </summary>
        private void Export(string extension, System.Action<string, Connection[]> export)
        {
            var file = AskSaveFile("Export", extension);
            if (file == null)
            {
                return;
            }

            var selected = SelectedConnection;
            export(file, selected != null ? new[] { selected } : EngineCurrencyManager.DataSourceEngine.Connections);
        }

        private void ClipboardDiagnosticReport()
        {
            var file = AskSaveFile("Clipboard diagnostic report", "html");
            if (file == null)
            {
                return;
            }

            var options = OptionManager.Options;
            File.WriteAllBytes(file, HtmlExportManager.CreateClipboardDiagnosticReport(options.ClipboardSecureCopyDelay, options.ClipboardCopy, options.CredentialCopyOption, new ClipboardRequesterInformation[0], new ClipboardRequesterInformation[0], new ClipboardBlacklistConfiguration[0], new ClipboardDelayConfiguration[0]));
        }

        /// <summary>
        /// The password that protects an export; empty for none.
        /// </summary>
        private string AskPassword()
        {
            return UIService.ShowTextFieldDialog("Export password", string.Empty, "Password (empty for none)") ?? string.Empty;
        }

        private string AskSaveFile(string title, string extension)
        {
            using (var chooser = new FileChooserDialog(title, this, FileChooserAction.Save, Stock.Cancel, ResponseType.Cancel, Stock.Save, ResponseType.Accept) { DoOverwriteConfirmation = true })
            {
                chooser.CurrentName = "export." + extension;
                var file = chooser.Run() == (int)ResponseType.Accept ? chooser.Filename : null;
                chooser.Destroy();
                return file;
            }
        }
    }
}
