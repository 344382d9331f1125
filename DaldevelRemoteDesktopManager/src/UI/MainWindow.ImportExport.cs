using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business.Results;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.Utils;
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
            AddMenuItem(menu, "Export .rd_m", () => Export("rdm", (file, entries) => ImportExportManager.ExportToRDMFile(file, entries, AskExportSettings())));
            AddMenuItem(menu, "Export .rd_x", () => Export("rdx", (file, entries) => ImportExportManager.ExportToRDXFile(file, entries, AskExportSettings())));
            AddMenuItem(menu, "Export _CSV (zip)", () => Export("zip", (file, entries) => ImportExportManager.ExportConnectionToCsvFile(entries, file, AskPassword())));
            AddMenuItem(menu, "Export _XML (zip)", () => Export("zip", (file, entries) => ImportExportManager.ExportConnectionToXmlFile(entries, file, AskPassword())));
            AddMenuItem(menu, "Export _host list", () => Export("csv", (file, entries) => ImportExportManager.ExportToCsvFile(file, entries, false)));
            AddMenuItem(menu, "Export host list with de_tails", () => Export("csv", (file, entries) => ImportExportManager.ExportToCsvFile(file, entries, true)));
            AddMenuItem(menu, "Export HTML _overview", () => Export("html", ExportHtmlOverview));
            AddMenuItem(menu, "Export HTML overview (_zip)", () => Export("zip", (file, entries) => ImportExportManager.ExportConnectionToHtmlZipFile(entries, file, AskPassword())));
            AddMenuItem(menu, "Export entry list as HTML _grid", ExportEntryGrid);
            AddMenuItem(menu, "Export entry as .rd_p", () => OnSelected(entry => AskSaveFile("Export .rdp", "rdp", file => ImportExportManager.ExportToRDPFile(entry, file, default(OpenConnectionMode)))));
            AddMenuItem(menu, "Export data _source definition", () => AskSaveFile("Export data source", "xml", file => ImportExportManager.ExportDataSource(file, CopyOf(ConnectionManager.DataSource))));
            AddMenuItem(menu, "Import data source d_efinition", ImportDataSource);
            AddMenuItem(menu, "Clipboard _diagnostic report", ClipboardDiagnosticReport);

            var sessions = AddMenu("_Sessions");
            AddMenuItem(sessions, "_Open", () => OnSelected(entry => ActionManager.OpenConnection(entry, null)));
            AddMenuItem(sessions, "_Quick connect", QuickConnect);
            AddMenuItem(sessions, "_Close session", () => OnSelected(entry => OpenedConnectionManager.Close(entry)));
            var playLists = new Menu();
            sessions.Append(new MenuItem("_Playlists") { Submenu = playLists });
            AddMenuItem(playLists, "_Save", SavePlayList);
            AddMenuItem(playLists, "_Open", OpenPlayList);
            AddMenuItem(playLists, "_Rename", () => OnPlayList("Rename playlist", playList => PlayListManager.EditPlayList(playList)));
            AddMenuItem(playLists, "_Delete", () => OnPlayList("Delete playlist", playList => PlayListManager.DeletePlayList(playList.Name)));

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
            OnPlayList("Playlists", playList =>
            {
                foreach (var entry in PlayListManager.GetConnections(playList))
                {
                    ActionManager.OpenConnection(entry, null);
                }
            });
        }

        /// <summary>
        /// Runs the action on the saved playlist whose name is chosen.
        /// </summary>
        private void OnPlayList(string title, System.Action<ConnectionPlayList> action)
        {
            var playLists = PlayListManager.GetPlayLists();
            var name = UIService.ShowTextFieldDialog(title, playLists.FirstOrDefault()?.Name, "Playlist: " + string.Join(", ", playLists.Select(p => p.Name)));
            var playList = playLists.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (playList != null)
            {
                action(playList);
            }
        }

        /// <summary>
        /// Saves the selected entry, or the open ones when none is selected, as a playlist under
        /// the name typed; a name in use is replaced once the user agrees.
        /// </summary>
        private void SavePlayList()
        {
            var selected = SelectedConnection;
            var entries = selected != null ? new[] { selected } : EngineCurrencyManager.DataSourceEngine.Connections.Where(c => OpenedConnectionManager.IsOpened(c)).ToArray();
            var name = UIService.ShowTextFieldDialog("Save playlist", null, "Playlist name");
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            var playList = new ConnectionPlayList { Name = name, ConnectionIDs = entries.Select(e => e.ID.ToString()).ToArray() };
            if (!PlayListManager.SavePlayList(playList, false) && UIService.ShowConfirmationMessage($"Replace the playlist {name}?"))
            {
                PlayListManager.SavePlayList(playList, true);
            }
        }

        /// <summary>
        /// The HTML overview of the entries; a sealed entry's overview is the sealed-entry page.
        /// </summary>
        private void ExportHtmlOverview(string file, Connection[] entries)
        {
            if (entries.Length == 1 && entries[0].SealState == SealState.Sealed)
            {
                File.WriteAllText(file, HtmlExportManager.Sealed(entries[0], new HtmlExportParameters()));
                return;
            }

            ImportExportManager.ExportConnectionToHtmlFile(entries, file, AskPassword());
        }

        /// <summary>
        /// The entries shown in the tree as an HTML table.
        /// </summary>
        private void ExportEntryGrid()
        {
            var entries = new List<Connection>();
            TreeStore.Foreach((model, path, iter) =>
            {
                var entry = EngineCurrencyManager.DataSourceEngine.FindConnection((string)model.GetValue(iter, 2));
                if (entry != null)
                {
                    entries.Add(entry);
                }

                return false;
            });
            AskSaveFile("Export entry list", "html", file => File.WriteAllText(file, HtmlExportManager.ExportDataGridView(new DataGridViewTemplateModel
            {
                Title = ConnectionManager.DataSource?.Name,
                Headers = new[] { "Name", "Type", "Folder", "Host" },
                Rows = entries.Select(e => new[] { e.Name, ConnectionTypeManager.GetTypeName(e), e.Group, e.Host }).ToArray(),
            })));
        }

        /// <summary>
        /// Adds the data sources of a definition file to the options (those already there, by ID,
        /// are left).
        /// </summary>
        /// <summary>
        /// A copy of the data source, since the export clears some of its settings.
        /// </summary>
        private static BaseConnectionDataSource CopyOf(BaseConnectionDataSource dataSource)
        {
            return dataSource == null ? null : (BaseConnectionDataSource)SerializationManager.LoadObjectFromString(SerializationManager.SaveObjectToString(dataSource), dataSource.GetType());
        }

        private void ImportDataSource()
        {
            var file = UIService.ShowOpenFileDialog("Import data source");
            var imported = file == null ? null : ImportExportManager.ImportDataSource(file);
            if (imported == null)
            {
                return;
            }

            var current = DataSourceManager.DataSources ?? new BaseConnectionDataSource[0];
            OptionManager.OptionSensitive.DataSources = current.Concat(imported.Where(d => current.All(c => c.ID != d.ID))).ToArray();
            OptionManager.SaveOptionsSensitive();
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

        /// <summary>
        /// The .rdm/.rdx export settings, with the password asked as master key (empty: not
        /// protected).
        /// </summary>
        private ConnectionExportSettings AskExportSettings()
        {
            return new ConnectionExportSettings { MasterKey = AskPassword().ToSecureString() };
        }

        private void AskSaveFile(string title, string extension, System.Action<string> save)
        {
            var file = AskSaveFile(title, extension);
            if (file != null)
            {
                save(file);
            }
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
