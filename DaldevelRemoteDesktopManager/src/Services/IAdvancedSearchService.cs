using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Advanced search over entries by field, and the saved searches.
    /// </summary>
    public interface IAdvancedSearchService : IService
    {
        void CreateSearchParameters(SearchItemParameters searchItemParameters, string name, string description);
        SearchItemParameters EditSavedSearch(SearchItemParameters searchItemParameters, SearchItemParameters newSearchItemParameters, string name, string description);
        void ExportSearchParameters(string path, SearchItemParameters[] searchItemParameters);
        SearchDescriptor GetDescriptor(SearchItemType searchItemType);
        void ImportSearchParameters(string path);
        bool IsSearchParametersExists(string name);
        Connection[] Search(SearchItemParameters parameters);
    }
}
