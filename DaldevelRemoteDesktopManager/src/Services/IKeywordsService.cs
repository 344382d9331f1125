using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The keywords (tags) of entries.
    /// </summary>
    public interface IKeywordsService : IService
    {
        Keyword[] GetKeywords(string currentKeywords);
        SortableBindingList<Keyword> GetKeywords(string currentKeywords, Connection[] connections);
    }
}
