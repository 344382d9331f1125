using Daldevel.Resources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Style sheets of the reports.
    /// </summary>
    public static class ReportDescriptor
    {
        /// <summary>
        /// The embedded CSS text; wrapped in a style tag when asked.
        /// </summary>
        public static string GetCssText(string cssResourceName, Guid reportID, bool withStyleTag)
        {
            var css = ManifestManager.GetText(cssResourceName) ?? string.Empty;
            return withStyleTag ? $"<style type=\"text/css\">{css}</style>" : css;
        }
    }
}
