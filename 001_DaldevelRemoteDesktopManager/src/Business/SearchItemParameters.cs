namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A saved advanced search.
    /// </summary>
    public class SearchItemParameters
    {
    }
}
