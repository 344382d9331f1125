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
            AddMenuItem(FileMenu, "_Search", Search, accelerators, Gdk.Key.f);
            AddMenuItem(FileMenu, "_Lock", () => ServiceContainer.Resolve<ILockService>().Lock(false), accelerators, Gdk.Key.l);
            AddMenuItem(FileMenu, "Check for _updates", () => ServiceContainer.Resolve<IUpdateService>().CheckForUpdate());
            AddMenuItem(FileMenu, "_Quit", () => Gtk.Application.Quit(), accelerators, Gdk.Key.q);
            var entryMenu = AddMenu("_Entry");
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
            AddMenuItem(entryMenu, "Edit _default template of its type", () => OnSelected(entry => TemplateManager.EditDefaultTypeTemplate(ConnectionTypeManager.Find(entry)?.TypeID, null)));
            AddMenuItem(entryMenu, "S_ynchronize", () => OnSelected(SyncTypeManager.Synchronize));
            AddMenuItem(entryMenu, "Import custom _image", () => ImageManager.ImportCustomImage());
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
            if (watchedEngine != EngineCurrencyManager.DataSourceEngine)
            {
                if (watchedEngine != null)
                {
                    watchedEngine.ConnectionsChanged -= OnConnectionsChanged;
                }

                watchedEngine = EngineCurrencyManager.DataSourceEngine;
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

                return EngineCurrencyManager.DataSourceEngine.Find(id);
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
            ShowEntries(EngineCurrencyManager.DataSourceEngine.Connections);
        }

        /// <summary>
        /// Asks for a name and shows only the entries whose name holds it (an empty text shows
        /// them all again).
        /// </summary>
        public void Search()
        {
            var text = UIService.ShowTextFieldDialog("Search", null, "Name contains");
            if (text == null)
            {
                return;
            }

            var parameters = new SearchItemParameters();
            parameters.Items.Add(new SearchItem { SearchItemType = SearchItemType.Name, Value = text });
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
                var entry = Guid.TryParse((string)model.GetValue(iter, 2), out var id) ? EngineCurrencyManager.DataSourceEngine.FindConnection(id) : null;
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
        /// A copy of the entry becomes a local template under the name typed.
        /// </summary>
        private void SaveAsTemplate(Connection entry)
        {
            var name = UIService.ShowTextFieldDialog("Save as template", entry.Name, "Template name");
            if (name == null)
            {
                return;
            }

            var template = entry.Clone(false, false);
            template.TemplateName = name;
            template.LocalTemplate = true;
            TemplateManager.SaveTemplate(template);
        }

        private void NewEntryFromTemplate()
        {
            var entry = TemplateManager.SelectAddEntryTemplate();
            if (entry != null)
            {
                EngineCurrencyManager.DataSourceEngine.Save(entry);
            }
        }

        /// <summary>
        /// Hides the window until the lock is opened; cancelling the prompt quits.
        /// </summary>
        public void Unlock()
        {
            Hide();
            var lockService = ServiceContainer.Resolve<ILockService>();
            while (lockService.IsLocked)
            {
                var password = UIService.ShowTextFieldDialog(Title, null, "Master password");
                if (password == null)
                {
                    Gtk.Application.Quit();
                    return;
                }

                if (!lockService.EnsureApplicationUnlocked(password))
                {
                    UIService.ShowErrorMessage("The password is not valid.");
                }
            }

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
