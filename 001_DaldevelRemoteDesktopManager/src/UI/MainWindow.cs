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
    public class MainWindow : Window, IMainForm, ITreeSource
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
            LockManager.Locked += (sender, args) => Unlock();
            DataSourceManager.DataSourceChanged += (sender, args) => Gtk.Application.Invoke((o, a) => RefreshDataSources());

            TreeStore = new TreeStore(typeof(string));
            TreeView = new TreeView(TreeStore) { HeadersVisible = false };
            TreeView.AppendColumn("Name", new CellRendererText(), "text", 0);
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
        public void RefreshSelectedDataSource()
        {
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
            foreach (var connection in connections.OrderBy(c => c.Group).ThenBy(c => c.Name))
            {
                var parent = TreeIter.Zero;
                var path = string.Empty;
                foreach (var folder in (connection.Group ?? string.Empty).Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    path += "\\" + folder;
                    if (!folders.TryGetValue(path, out var iter))
                    {
                        iter = parent.Equals(TreeIter.Zero) ? TreeStore.AppendValues(folder) : TreeStore.AppendValues(parent, folder);
                        folders[path] = iter;
                    }

                    parent = iter;
                }

                if (parent.Equals(TreeIter.Zero))
                {
                    TreeStore.AppendValues(connection.Name);
                }
                else
                {
                    TreeStore.AppendValues(parent, connection.Name);
                }
            }

            TreeView.ExpandAll();
        }

        private void OnConnectionsChanged(object sender, EventArgs args)
        {
            Gtk.Application.Invoke((o, a) => RefreshSelectedDataSource());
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
