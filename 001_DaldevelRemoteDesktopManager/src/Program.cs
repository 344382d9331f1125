using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.RemoteDesktopManager.UI;
using Daldevel.Svg;

namespace Daldevel.RemoteDesktopManager
{
    public static class Program
    {
        public const string Title = "Daldevel Remote Desktop Manager";

        [STAThread]
        public static void Main(string[] args)
        {
            Gtk.Application.Init();
            var uiService = Bootstrap();

            var mainWindow = new MainWindow(Title);
            uiService.MainWindow = mainWindow;
            mainWindow.ShowAll();

            Gtk.Application.Run();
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

            ImageResources.SvgConverterService = new SvgConverterService();
            return uiService;
        }

        /// <summary>
        /// Renders the icon catalogue's SVG text through gdk-pixbuf.
        /// </summary>
        private class SvgConverterService : ISvgConverterService
        {
            public Image ApplyEffect(Image image, Color palette, ImageEffect effect) => image;

            public Image Convert(string svgText, string name, int size) => ImageHelper.CreateImageFromSVGContent(svgText, size);
        }
    }
}
