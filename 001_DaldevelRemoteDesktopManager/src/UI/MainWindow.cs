using Gtk;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// The main window: a menu bar, the tree of the current data source's entries and a status bar.
    /// </summary>
    public class MainWindow : Window, IMainForm
    {
        public MainWindow(string title) : base(title)
        {
            SetDefaultSize(900, 600);
            DeleteEvent += (sender, args) => Gtk.Application.Quit();

            var accelerators = new AccelGroup();
            AddAccelGroup(accelerators);

            MenuBar = new MenuBar();
            FileMenu = AddMenu("_File");
            AddMenuItem(FileMenu, "_Quit", () => Gtk.Application.Quit(), accelerators, Gdk.Key.q);

            TreeStore = new TreeStore(typeof(string));
            TreeView = new TreeView(TreeStore) { HeadersVisible = false };
            TreeView.AppendColumn("Name", new CellRendererText(), "text", 0);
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
}
