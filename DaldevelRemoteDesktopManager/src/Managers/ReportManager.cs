using Daldevel.Resources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The Handlebars templates of the HTML reports, embedded under
    /// Daldevel.RemoteDesktopManager.Resources.Reports (partials under .Partials).
    /// </summary>
    public static class ReportManager
    {
        private const string PartialPrefix = "Daldevel.RemoteDesktopManager.Resources.Reports.Partials.";

        public static string GetResourceContent(string resourceName)
        {
            return ManifestManager.GetText(resourceName) ?? throw new FileNotFoundException("Missing report resource.", resourceName);
        }

        public static string GetHandlebarPartialTemplateByName(string name)
        {
            return GetResourceContent(PartialPrefix + name + ".hbs");
        }
    }
}
