using Daldevel.Resources;
using HandlebarsDotNet;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Style sheets, fonts and images of the HTML reports: inlined in the page, or written beside
    /// it under FileManager.HtmlAssetPath.
    /// </summary>
    public static class HtmlAssetManager
    {
        public static void RegisterExternalCss(IHandlebars context, string name, string cssHtml)
        {
            context.RegisterTemplate(name, cssHtml ?? string.Empty);
        }

        public static void RegisterExternalFont(IHandlebars context, string name, string fontHtml)
        {
            context.RegisterTemplate(name, fontHtml ?? string.Empty);
        }

        /// <summary>
        /// A style tag with the given CSS text, or with the embedded resource of that name.
        /// </summary>
        public static string GetAssetHtmlCss(string cssName, string cssText = null)
        {
            var css = cssText ?? ManifestManager.GetText(cssName) ?? string.Empty;
            return $"<style type=\"text/css\">{css}</style>";
        }

        /// <summary>
        /// The report font: the system's sans-serif fonts (no font files ship with the program).
        /// </summary>
        public static string GetOpenSansCssFont(bool embedAsset = true)
        {
            return "<style type=\"text/css\">body { font-family: 'Open Sans', 'DejaVu Sans', sans-serif; }</style>";
        }

        /// <summary>
        /// Writes an embedded asset into the folder beside the reports; a missing resource is
        /// skipped.
        /// </summary>
        public static void DeployAsset(string resourceName, string folder)
        {
            using (var stream = ManifestManager.GetStream(resourceName))
            {
                if (stream == null)
                {
                    return;
                }

                var directory = Path.Combine(FileManager.HtmlAssetPath, folder);
                Directory.CreateDirectory(directory);
                var parts = resourceName.Split('.');
                var fileName = parts[parts.Length - 2] + "." + parts[parts.Length - 1];
                using (var file = File.Create(Path.Combine(directory, fileName)))
                {
                    stream.CopyTo(file);
                }
            }
        }

        /// <summary>
        /// An img tag for a deployed asset (path relative to the asset folder).
        /// </summary>
        public static string GetAssetHtmlImage(string relativePath, bool absolute, string width, string height)
        {
            var src = absolute ? new Uri(Path.Combine(FileManager.HtmlAssetPath, relativePath)).AbsoluteUri : relativePath;
            var size = (width != null ? $" width=\"{width}\"" : string.Empty) + (height != null ? $" height=\"{height}\"" : string.Empty);
            return $"<img src=\"{src}\"{size} />";
        }
    }
}
