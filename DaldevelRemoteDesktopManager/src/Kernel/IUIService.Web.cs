using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Web-entry dialogs: picking an entry, and the values of auto-fill fields asked at open.
    /// </summary>
    public partial interface IUIService
    {
        Connection ShowSelectEntry(Connection[] connections, bool allowNone);

        IEnumerable<WebCustomAutoFillHtmlItem> ShowWebCustomAutoFillPrompt(WebCustomAutoFillHtmlItem[] items);
    }
}
