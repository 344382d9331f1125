using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Web-entry dialogs, handed on to the registered IUIService.
    /// </summary>
    public static partial class UIService
    {
        public static Connection ShowSelectEntry(Connection[] connections, bool allowNone) => Service.ShowSelectEntry(connections, allowNone);

        public static IEnumerable<WebCustomAutoFillHtmlItem> ShowWebCustomAutoFillPrompt(WebCustomAutoFillHtmlItem[] items) => Service.ShowWebCustomAutoFillPrompt(items);
    }
}
