using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Gtk;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// The main window: a menu bar, the tree of the current data source's entries and a status bar.
    /// </summary>
    public partial class MainWindow : Window, IMainForm, ITreeSource, IConnectionSource
    {
        private readonly EntryTree entryTree;

        private ConnectionEngine watchedEngine;

        public MainWindow(string title) : base(title)
        {
            SetDefaultSize(900, 600);
            DeleteEvent += (sender, args) => Gtk.Application.Quit();

            var accelerators = new AccelGroup();
            AddAccelGroup(accelerators);

            MenuBar = new MenuBar();
            FileMenu = AddMenu("_File");
            AddMenuItem(FileMenu, "_Data source", () => DataSourceManager.SelectDataSource());
            AddMenuItem(FileMenu, "_New data source", NewDataSource);
            AddMenuItem(FileMenu, "_Private vault", TogglePrivateVault);
            AddMenuItem(FileMenu, "_Search", Search, accelerators, Gdk.Key.f);
            AddMenuItem(FileMenu, "Sa_ve search", SaveSearch);
            AddMenuItem(FileMenu, "E_xport searches", ExportSearches);
            AddMenuItem(FileMenu, "_Import searches", ImportSearches);
            AddMenuItem(FileMenu, "_Lock", () => ServiceContainer.Resolve<ILockService>().Lock(false), accelerators, Gdk.Key.l);
            AddMenuItem(FileMenu, "Set _master password", () => ActionManager.ChangeMasterKey());
            AddMenuItem(FileMenu, "Check for _updates", () => ServiceContainer.Resolve<IUpdateService>().CheckForUpdate());
            AddMenuItem(FileMenu, "_Quit", () => Gtk.Application.Quit(), accelerators, Gdk.Key.q);
            var entryMenu = AddMenu("_Entry");
            AddMenuItem(entryMenu, "_Add entry", AddEntry);
            AddMenuItem(entryMenu, "_Edit entry", () => OnSelected(entry => ActionManager.EditConnection(entry)));
            AddMenuItem(entryMenu, "Delete e_ntry", () => OnSelected(DeleteEntry));
            AddMenuItem(entryMenu, "Open _VPN", () => OnSelected(entry =>
            {
                if (entry.VPN.Application == VPNApplication.Inherited)
                {
                    VPNManager.ApplyInheritedVPN(entry);
                }

                VPNManager.OpenVPN(entry);
            }));
            AddMenuItem(entryMenu, "C_lose VPN", () => OnSelected(entry => VPNManager.CloseVPN(entry, true)));
            AddMenuItem(entryMenu, "Save as _template", () => OnSelected(SaveAsTemplate));
            AddMenuItem(entryMenu, "New entry from te_mplate", NewEntryFromTemplate);
            AddMenuItem(entryMenu, "Edit _default template of its type", () => OnSelected(entry => TemplateManager.EditDefaultTypeTemplate(ConnectionTypeManager.Find(entry)?.TypeID ?? CredentialTypeManager.Find(entry)?.TypeID, null)));
            AddMenuItem(entryMenu, "My _personal credentials", () => TemplateManager.EditMyPersonalCredentials());
            AddMenuItem(entryMenu, "My p_rivileged account", () => TemplateManager.EditMyPrivilegedAccount());
            AddMenuItem(entryMenu, "My private _key", () => TemplateManager.EditMyPersonalPrivateKey());
            AddMenuItem(entryMenu, "S_ynchronize", () => OnSelected(SyncTypeManager.Synchronize));
            AddMenuItem(entryMenu, "Import custom _image", () => ImageManager.ImportCustomImage());
            AddMenuItem(entryMenu, "Download _favicon", () => OnSelected(DownloadFavicon));
            AddMenuItem(entryMenu, "Migrate custom images", CustomImageManager.MigrateCustomImages);

            AddImportExportMenu();

            LockManager.Locked += OnLocked;
            DataSourceManager.DataSourceChanged += OnDataSourceChanged;
            Destroyed += (sender, args) =>
            {
                LockManager.Locked -= OnLocked;
                DataSourceManager.DataSourceChanged -= OnDataSourceChanged;
                if (watchedEngine != null)
                {
                    watchedEngine.ConnectionsChanged -= OnConnectionsChanged;
                }
            };

            // Name, icon and the entry's ID (empty for a folder).
            TreeStore = new TreeStore(typeof(string), typeof(Gdk.Pixbuf), typeof(string));
            TreeView = new TreeView(TreeStore) { HeadersVisible = false };
            var column = new TreeViewColumn();
            var icon = new CellRendererPixbuf();
            column.PackStart(icon, false);
            column.AddAttribute(icon, "pixbuf", 1);
            var name = new CellRendererText();
            column.PackStart(name, true);
            column.AddAttribute(name, "text", 0);
            TreeView.AppendColumn(column);
            entryTree = new EntryTree(TreeView);
            var scroll = new ScrolledWindow { TreeView };

            StatusBar = new Statusbar();

            var layout = new Box(Orientation.Vertical, 0);
            layout.PackStart(MenuBar, false, false, 0);
            layout.PackStart(scroll, true, true, 0);
            layout.PackStart(StatusBar, false, false, 0);
            Add(layout);
        }

        public MenuBar MenuBar { get; }

        public Menu FileMenu { get; }

        public Statusbar StatusBar { get; }

        public TreeStore TreeStore { get; }

        public TreeView TreeView { get; }

        public ITreeSource TreeSource => this;

        ITreeList ITreeSource.TreeView => entryTree;

        /// <summary>
        /// Shows the current data source's name and loads its entries.
        /// </summary>
        public void RefreshDataSources()
        {
            if (watchedEngine != EngineCurrencyManager.CurrentUIEngine)
            {
                if (watchedEngine != null)
                {
                    watchedEngine.ConnectionsChanged -= OnConnectionsChanged;
                }

                watchedEngine = EngineCurrencyManager.CurrentUIEngine;
                watchedEngine.ConnectionsChanged += OnConnectionsChanged;
            }

            Title = ConnectionManager.DataSource == null ? Managers.UIManager.DefaultFormTitle : $"{Managers.UIManager.DefaultFormTitle} - {ConnectionManager.DataSource.Name}";
            RefreshSelectedDataSource();
        }

        /// <summary>
        /// Fills the tree with the current data source's entries, under their folders (the
        /// entry's group path, parts separated by a backslash).
        /// </summary>
        /// <summary>
        /// The entry of the selected row; null for a folder or no selection.
        /// </summary>
        public Connection SelectedConnection
        {
            get
            {
                if (!TreeView.Selection.GetSelected(out var model, out var iter) || !Guid.TryParse((string)model.GetValue(iter, 2), out var id))
                {
                    return null;
                }

                return EngineCurrencyManager.CurrentUIEngine.Find(id);
            }
        }

        public void RefreshSelectedDataSource()
        {
            if (ConnectionManager.DataSource == null)
            {
                TreeStore.Clear();
                return;
            }

            ImageManager.LoadConnectionImages();
            ShowEntries(EngineCurrencyManager.CurrentUIEngine.Connections);
        }

        /// <summary>
        /// Asks for the field among the advanced search's (or a saved search) and the text it
        /// holds, and shows only the matching entries (an empty text shows them all again).
        /// </summary>
        public void Search()
        {
            var descriptors = AdvancedSearchManager.Descriptors;
            var saved = OptionManager.Options.SavedSearchItemParameters;
            int choice = UIService.ShowChoice("Search in", descriptors.Select(d => d.Name).Concat(saved.Select(s => "Saved: " + s.Name)).ToArray());
            if (choice < 0)
            {
                return;
            }

            var parameters = choice < descriptors.Length ? null : saved[choice - descriptors.Length];
            if (parameters == null)
            {
                var descriptor = descriptors[choice];
                var label = descriptor.Name + " contains";
                if (descriptor.SearchItemType == SearchItemType.Keywords)
                {
                    label += " (" + string.Join(", ", ServiceContainer.Resolve<IKeywordsService>().GetKeywords(null, EngineCurrencyManager.CurrentUIEngine.Connections).Select(k => $"{k.Name}: {k.Count}")) + ")";
                }

                var text = UIService.ShowTextFieldDialog("Search", null, label);
                if (text == null)
                {
                    return;
                }

                parameters = new SearchItemParameters();
                parameters.Items.Add(new SearchItem { SearchItemType = descriptor.SearchItemType, Value = text });
            }

            lastSearch = parameters;
            ShowEntries(ServiceContainer.Resolve<IAdvancedSearchService>().Search(parameters));
        }

        /// <summary>
        /// Fills the tree with the entries, under their folders.
        /// </summary>
        public void ShowEntries(IEnumerable<Connection> connections)
        {
            TreeStore.Clear();
            var folders = new Dictionary<string, TreeIter>(StringComparer.OrdinalIgnoreCase);
            foreach (var connection in connections.Where(c => c.ConnectionType != ConnectionType.SystemVaultImage).OrderBy(c => c.Group).ThenBy(c => c.Name))
            {
                var parent = TreeIter.Zero;
                var path = string.Empty;
                foreach (var folder in (connection.Group ?? string.Empty).Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    path += "\\" + folder;
                    if (!folders.TryGetValue(path, out var iter))
                    {
                        iter = parent.Equals(TreeIter.Zero) ? TreeStore.AppendValues(folder, null, string.Empty) : TreeStore.AppendValues(parent, folder, null, string.Empty);
                        folders[path] = iter;
                    }

                    parent = iter;
                }

                Gdk.Pixbuf image = ImageManager.GetSmallImage(connection);
                if (parent.Equals(TreeIter.Zero))
                {
                    TreeStore.AppendValues(OpenedMark(connection.Name, OpenedConnectionManager.IsOpened(connection)), image, connection.ID.ToString());
                }
                else
                {
                    TreeStore.AppendValues(parent, OpenedMark(connection.Name, OpenedConnectionManager.IsOpened(connection)), image, connection.ID.ToString());
                }
            }

            TreeView.ExpandAll();
        }

        /// <summary>
        /// Marks the entry's row as open ("● " before its name).
        /// </summary>
        public void UpdateConnectedConnection(Guid connectionID, string groupMain, string remoteApplication)
        {
            MarkOpened(connectionID, true);
        }

        public void UpdateDisconnectedConnection(Guid connectionID, string groupMain, string remoteApplication)
        {
            MarkOpened(connectionID, false);
        }

        /// <summary>
        /// Brings every row's open mark in line with the sessions open now.
        /// </summary>
        public void SetControlStates()
        {
            TreeStore.Foreach((model, path, iter) =>
            {
                var entry = Guid.TryParse((string)model.GetValue(iter, 2), out var id) ? EngineCurrencyManager.CurrentUIEngine.FindConnection(id) : null;
                if (entry != null)
                {
                    model.SetValue(iter, 0, OpenedMark((string)model.GetValue(iter, 0), OpenedConnectionManager.IsOpened(entry)));
                }

                return false;
            });
        }

        private void MarkOpened(Guid connectionID, bool opened)
        {
            TreeStore.Foreach((model, path, iter) =>
            {
                if ((string)model.GetValue(iter, 2) == connectionID.ToString())
                {
                    model.SetValue(iter, 0, OpenedMark((string)model.GetValue(iter, 0), opened));
                }

                return false;
            });
        }

        private static string OpenedMark(string name, bool opened)
        {
            name = (name ?? string.Empty).StartsWith("● ") ? name.Substring(2) : name ?? string.Empty;
            return opened ? "● " + name : name;
        }

        private void OnLocked(object sender, LockEventArgs args) => Unlock();

        private void OnDataSourceChanged(object sender, EventArgs args) => Gtk.Application.Invoke((o, a) => RefreshDataSources());

        private void OnConnectionsChanged(object sender, EventArgs args)
        {
            Gtk.Application.Invoke((o, a) => RefreshSelectedDataSource());
        }

        /// <summary>
        /// Runs the action on the selected entry, when one is selected.
        /// </summary>
        private void OnSelected(System.Action<Connection> action)
        {
            var entry = SelectedConnection;
            if (entry != null)
            {
                action(entry);
            }
        }

        /// <summary>
        /// A copy of the entry becomes a template under the name typed: shared with the data source or local, as the
        /// user chooses where the data source keeps shared templates.
        /// </summary>
        private void SaveAsTemplate(Connection entry)
        {
            var name = UIService.ShowTextFieldDialog("Save as template", entry.Name, "Template name");
            if (name == null)
            {
                return;
            }

            var shared = TemplateManager.IsSharedTemplateSupported
                ? UIService.ShowYesNoCancelMessage(null, "Share the template with the data source's users, or keep it for you alone?", "Shared", "Local")
                : System.Windows.Forms.DialogResult.No;
            if (shared == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            var template = entry.Clone(false, false);
            template.TemplateName = name;
            template.LocalTemplate = shared != System.Windows.Forms.DialogResult.Yes;
            TemplateManager.SaveTemplate(template);
        }

        /// <summary>
        /// A copy of the chosen template (with an ID of its own), or the default entry for "No template", is added
        /// once edited.
        /// </summary>
        private void NewEntryFromTemplate()
        {
            var entry = TemplateManager.SelectTemplate(false, null);
            if (entry != null)
            {
                entry.LocalTemplate = entry.SharedTemplate = false;
                if (string.IsNullOrEmpty(entry.Group))
                {
                    entry.Group = CurrentGroup;
                }

                AddNewEntry(entry);
            }
        }

        /// <summary>
        /// Hides the window until the lock is opened; cancelling the prompt quits.
        /// </summary>
        public void Unlock()
        {
            if (unlocking)
            {
                // The prompt is open already: it comes to the front.
                Gtk.Window.ListToplevels().FirstOrDefault(w => w.Modal && w.Visible)?.Present();
                return;
            }

            unlocking = true;
            Hide();
            var lockService = ServiceContainer.Resolve<ILockService>();
            while (lockService.IsLocked)
            {
                var password = UIService.ShowTextFieldDialog(Title, null, "Master password");
                if (password == null)
                {
                    unlocking = false;
                    Gtk.Application.Quit();
                    return;
                }

                if (!lockService.EnsureApplicationUnlocked(password))
                {
                    UIService.ShowErrorMessage("The password is not valid.");
                }
            }

            unlocking = false;
            ShowAll();
        }

        /// <summary>
        /// Adds a top-level menu to the menu bar.
        /// </summary>
        public Menu AddMenu(string label)
        {
            var menu = new Menu();
            MenuBar.Append(new MenuItem(label) { Submenu = menu });
            return menu;
        }

        /// <summary>
        /// Adds an item that runs action; a key, when given, is its Ctrl accelerator.
        /// </summary>
        public MenuItem AddMenuItem(Menu menu, string label, System.Action action, AccelGroup accelerators = null, Gdk.Key key = 0)
        {
            var item = new MenuItem(label);
            item.Activated += (sender, args) => action();
            if (accelerators != null && key != 0)
            {
                item.AddAccelerator("activate", accelerators, (uint)key, Gdk.ModifierType.ControlMask, AccelFlags.Visible);
            }

            menu.Append(item);
            return item;
        }
    }

    /// <summary>
    /// The main window's tree of entries, as the program's code sees it.
    /// </summary>
    public class EntryTree : ITreeList
    {
        public EntryTree(TreeView treeView)
        {
            TreeView = treeView;
        }

        public TreeView TreeView { get; }
    }
}
