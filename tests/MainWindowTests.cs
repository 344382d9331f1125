using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.UI;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        private static List<string> Rows(Gtk.TreeStore store)
        {
            var rows = new List<string>();
            store.Foreach((model, path, iter) =>
            {
                rows.Add(new string(' ', path.Depth - 1) + model.GetValue(iter, 0));
                return false;
            });
            return rows;
        }

        [Fact]
        public void FirstStartMakesALocalDataSourceAndTheTreeShowsItsEntries()
        {
            var ui = Gui.UIService;
            ServiceContainer.Register<IUIService>(ui);
            var window = Gui.Run(() => ui.MainWindow = new MainWindow(ApplicationManager.ApplicationName));
            OptionManager.OptionSensitive.DataSources = new BaseConnectionDataSource[0];

            Gui.Run(Program.OpenDefaultDataSource);

            var local = Assert.IsType<XmlConnectionDataSource>(ConnectionManager.DataSource);
            Assert.Equal(Path.Combine(OptionManager.ConfigurationFolder, "Connections.xml"), local.FileName);
            Assert.Equal(new[] { local }, DataSourceManager.DataSources);

            var engine = EngineCurrencyManager.DataSourceEngine;
            engine.Save(new Connection { Name = "web", Group = @"Servers\Linux" });
            engine.Save(new Connection { Name = "top" });
            Assert.True(Gui.WaitFor(() => Rows(window.TreeStore).Count == 4));
            Assert.Equal(new[] { "top", "Servers", " Linux", "  web" }, Rows(window.TreeStore));
            Assert.Contains(local.Name, Gui.Run(() => window.Title));

            Gui.Run(() =>
            {
                ui.MainWindow = null;
                window.Destroy();
            });
        }
    }
}
