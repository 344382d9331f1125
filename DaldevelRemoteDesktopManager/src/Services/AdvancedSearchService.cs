/*
 * Exposes saved-search and search operations through IAdvancedSearchService by forwarding each
 * call to Managers.AdvancedSearchManager; this class keeps no state. Saved searches are created,
 * edited, exported, imported and checked by name there, GetDescriptor returns the descriptor for a
 * search item type, and Search returns the matching connections.
 */
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class AdvancedSearchService : IAdvancedSearchService
    {
        #region Properties

        public string ServiceName => "AdvancedSearchService";

        #endregion

        #region Saved Search Methods

        public void CreateSearchParameters(SearchItemParameters searchItemParameters, string name, string description)
        {
            Managers.AdvancedSearchManager.CreateSearchParameters(searchItemParameters, name, description);
        }

        /// <summary>
        /// Both the current and the new parameters go to the manager, and whatever parameters it
        /// returns are handed back as they are.
        /// </summary>
        public SearchItemParameters EditSavedSearch(SearchItemParameters searchItemParameters, SearchItemParameters newSearchItemParameters, string name, string description)
        {
            return Managers.AdvancedSearchManager.EditSavedSearch(searchItemParameters, newSearchItemParameters, name, description);
        }

        /// <summary>
        /// The path and the array go to the manager as given; nothing here checks them for null or
        /// empty input.
        /// </summary>
        public void ExportSearchParameters(string path, SearchItemParameters[] searchItemParameters)
        {
            Managers.AdvancedSearchManager.ExportSearchParameters(path, searchItemParameters);
        }

        public SearchDescriptor GetDescriptor(RemoteDesktopManager.SearchItemType searchItemType)
        {
            return Managers.AdvancedSearchManager.GetDescriptor(searchItemType);
        }

        public void ImportSearchParameters(string path)
        {
            Managers.AdvancedSearchManager.ImportSearchParameters(path);
        }

        public bool IsSearchParametersExists(string name)
        {
            return Managers.AdvancedSearchManager.IsSearchParametersExists(name);
        }

        /// <summary>
        /// Always passes null as the manager's second argument, so callers of this service cannot
        /// set it.
        /// </summary>
        public Connection[] Search(SearchItemParameters parameters)
        {
            return Managers.AdvancedSearchManager.Search(parameters, null);
        }

        #endregion
    }
}
