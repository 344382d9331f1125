namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// How an entry is opened.
    /// </summary>
    public enum OpenConnectionMode
    {
        Default,
        None,
        NewWindow,
        NewTab,
        ReplaceTab,
        Edit,
        New,
        Duplicate,
        Interactive,
        OpenInformation,
        URL,
        WebClient,
    }
}
