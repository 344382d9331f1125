using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;

namespace Tests
{
    /// <summary>
    /// A test over an XML data source in a temporary configuration folder and a data folder not
    /// yet made, as a new user's, with the scripted UI; everything is put back afterwards.
    /// </summary>
    public abstract class DataSourceTestBase : IDisposable
    {
        protected readonly string folder;
        protected readonly XmlConnectionDataSource dataSource;
        private readonly string previousFolder = OptionManager.ConfigurationFolder;
        private readonly string previousDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        protected DataSourceTestBase(XmlConnectionDataSource dataSource)
        {
            _ = Gui.UIService;
            folder = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + Guid.NewGuid().ToString("N"));
            OptionManager.ConfigurationFolder = folder;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(folder, "data"));
            OptionManager.LoadOptions();
            ScriptedUIService.Install();
            dataSource.Name = "Local";
            dataSource.FileName = Path.Combine(folder, "Local.xml");
            this.dataSource = dataSource;
            DataSourceManager.DataSource = dataSource;
        }

        public virtual void Dispose()
        {
            // On the GTK thread, where a main window's pending refresh reads the data source.
            Gui.Run(() => DataSourceManager.DataSource = null);
            OptionManager.ConfigurationFolder = previousFolder;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previousDataHome);
            OptionManager.LoadOptions();
            ServiceContainer.Register<IUIService>(Gui.UIService);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// An XML data source that counts as enterprise, so synchronizers may run on it.
        /// </summary>
        protected class EnterpriseXmlDataSource : XmlConnectionDataSource
        {
            public override bool IsEnterpriseDataSource => true;
        }
    }
}
