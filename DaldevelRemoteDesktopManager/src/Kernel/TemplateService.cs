using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Services.Security;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Static entry to the ITemplateService registered in the ServiceContainer.
    /// </summary>
    public static class TemplateService
    {
        private static ITemplateService Service => ServiceContainer.Resolve<ITemplateService>();

        public static SortableBindingList<Connection> Templates => Service.Templates;

        public static Connection FindTemplate(string id) => Service.FindTemplate(id);
    }
}
