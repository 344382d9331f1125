using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Client.RPC;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.RemoteDesktopManager.UI;

namespace Daldevel.RemoteDesktopManager
{
    public static class Program
    {
        public const string Title = "Daldevel Remote Desktop Manager";

        [STAThread]
        public static void Main(string[] args)
        {
            Gtk.Application.Init();
            if (RDMCommunicator.IsOtherInstanceRunning)
            {
                ApplicationManager.OpenOtherInstance(args);
                return;
            }

            var uiService = Bootstrap();
            ApplicationManager.EnsureApplicationCurrentDirectory();
            ApplicationManager.DesignMode = false;
            // A locked instance shows its unlock prompt, not its window.
            RDMCommunicator.StartListening(received => UIService.Invoke(() =>
            {
                if (ServiceContainer.Resolve<ILockService>().IsLocked)
                {
                    (UIService.FrmMain as MainWindow)?.Unlock();
                }
                else
                {
                    UIService.RestoreApplication(UIService.FrmMain, false);
                }
            }));

            var mainWindow = new MainWindow(UIManager.DefaultFormTitle);
            uiService.MainWindow = mainWindow;
            UIManager.MainFormCreated = true;
            mainWindow.ShowAll();
            TrayNotifierManager.Initialize();

            var lockService = ServiceContainer.Resolve<ILockService>();
            lockService.EnsureLockedIfNeeded();
            if (lockService.IsLocked)
            {
                mainWindow.Unlock();
                if (lockService.IsLocked)
                {
                    // Cancelled before the main loop runs: the program ends here.
                    RDMCommunicator.StopListening();
                    return;
                }
            }

            OpenDefaultDataSource();

            Gtk.Application.Run();

            OpenedConnectionManager.Terminate();
            ApplicationManager.Dispose();
            RDMCommunicator.StopListening();
        }

        /// <summary>
        /// Everything the start does before the main window: the thread tool, the services in the
        /// container and the SVG renderer. Tests run it too.
        /// </summary>
        public static GtkUIService Bootstrap()
        {
            ThreadManager.ThreadTool = new ThreadTool();

            var uiService = new GtkUIService();
            ServiceContainer.Register<IUIService>(uiService);

            OptionManager.LoadOptions();
            ServiceContainer.Register<IOptionService>(new OptionService());
            ServiceContainer.Register<ILockService>(new LockService());
            ServiceContainer.Register<IUnsafeEncryptionService>(new UnsafeEncryptionService());
            ServiceContainer.Register<ILocalizationService>(new LocalizationService());
            ServiceContainer.Register<IProfileService>(new ProfileService());
            ServiceContainer.Register(new LogService());
            ServiceContainer.Register<ILocalLogService>(new LocalLogService());
            ServiceContainer.Register<IErrorService>(new ErrorService());
            ServiceContainer.Register<ITrackingService>(new TrackingService());
            ServiceContainer.Register<ICountryService>(new CountryService());
            ServiceContainer.Register<IDomainService>(new DomainService());
            ServiceContainer.Register<INameIDService>(new NameIDService());
            ServiceContainer.Register<IPortService>(new PortService());
            ServiceContainer.Register<IProxyService>(new ProxyService());
            ServiceContainer.Register<IInstallationPathService>(new Services.InstallationPathService());
            ServiceContainer.Register<IUpdateService>(new UpdateService());
            ServiceContainer.Register<ICookiesService>(new CookiesService());
            ServiceContainer.Register<INetworkService>(new NetworkService());
            ServiceContainer.Register<IDataSourceService>(new DataSourceService());
            ServiceContainer.Register<IDataSourceTypeService>(new DataSourceTypeService());
            ServiceContainer.Register<IPrivateConnectionService>(new Services.PrivateConnectionService());
            ServiceContainer.Register<IPrivateKeyService>(new PrivateKeyService());
            ServiceContainer.Register<IKeywordsService>(new KeywordsService());
            ServiceContainer.Register<IAdvancedSearchService>(new AdvancedSearchService());
            ServiceContainer.Register<ITwoFactorService>(new TwoFactorService());
            ServiceContainer.Register<ICredentialService>(new CredentialService());
            ServiceContainer.Register<IBaseConnectionTypeService<ConnectionType, ConnectionTypeDescriptor>>(new ConnectionTypeService());
            ServiceContainer.Register<IBaseConnectionTypeService<GroupConnectionType, GroupConnectionTypeDescriptor>>(new GroupConnectionTypeService());
            var dataEntryTypes = new DataEntryConnectionTypeService();
            ServiceContainer.Register<IDataEntryConnectionTypeService>(dataEntryTypes);
            ServiceContainer.Register<IBaseConnectionTypeService<DataEntryConnectionType, DataEntryConnectionTypeDescriptor>>(dataEntryTypes);
            ServiceContainer.Register<IDocumentTypeService>(new DocumentTypeService());
            ServiceContainer.Register<IBaseConnectionTypeService<CredentialResolverConnectionType, CredentialResolverConnectionTypeDescriptor>>(new CredentialTypeService());
            ServiceContainer.Register<IGroupConnectionService>(new GroupConnectionService());
            ServiceContainer.Register<IContactTypeService>(new ContactTypeService());
            ServiceContainer.Register<IEventService>(new EventService());
            ServiceContainer.Register<Services.Security.ITemplateService>(new Services.TemplateService());
            ServiceContainer.Register<IImageService>(new ImageService());
            ServiceContainer.Register<ICustomImageService>(new CustomImageService());
            ServiceContainer.Register<ITrayNotifierService>(new TrayNotifierService());
            ServiceContainer.Register<IPingService>(new PingService());
            ServiceContainer.Register<IFileService>(new Services.FileService());
            ServiceContainer.Register<IRDPService>(new RDPService());
            ServiceContainer.Register<IVPNService>(new Services.VPNService());
            ServiceContainer.Register<IAddOnService>(new Services.AddOnService());
            AddOnManager.Load();
            ServiceContainer.Register<IImportExportService>(new ImportExportService());
            ServiceContainer.Register<IHtmlExportService>(new HtmlExportService());
            ServiceContainer.Register<IMigrationConnectionService>(new MigrationConnectionService());
            ServiceContainer.Register<IPlayListService>(new PlayListService());
            ServiceContainer.Register<IRDMOService>(new RDMOService());
            ServiceContainer.Register<IOnePasswordService>(new OnePasswordService());
            ServiceContainer.Register<ILastPassService>(new LastPassService());
            ServiceContainer.Register<ITeamPassService>(new TeamPassService());
            ServiceContainer.Register<IPMProService>(new PMProService());
            ServiceContainer.Register<ICyberArkAimService>(new CyberArkAimService());
            ServiceContainer.Register<IOpenedConnectionService>(new OpenedConnectionService());
            ServiceContainer.Register<IQuickConnectService>(new QuickConnectService());

            ImageResources.SvgConverterService = new ImageManager.SvgConverterService();
            ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
            return uiService;
        }

        /// <summary>
        /// Opens the default data source of the options; on a first start, a local XML data source
        /// in the user's folder is made first.
        /// </summary>
        public static void OpenDefaultDataSource()
        {
            if (!DataSourceManager.HasDataSources)
            {
                OptionManager.OptionSensitive.DataSources = new BaseConnectionDataSource[]
                {
                    new XmlConnectionDataSource { Name = "Local data source", FileName = Path.Combine(OptionManager.ConfigurationFolder, "Connections.xml"), IsDefault = true },
                };
                OptionManager.SaveOptionsSensitive();
            }

            ConnectionManager.DataSource = DataSourceManager.GetDefaultDataSource();
        }

        /// <summary>
        /// A server certificate with errors is accepted when the options or the user say so: the
        /// code's own decision first, then its prompt.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None
                || ApplicationManager.ValidateCertificate(certificate, chain, false)
                || ApplicationManager.ShowCertificatePrompt(new X509Certificate2(certificate), chain);
        }
    }
}
