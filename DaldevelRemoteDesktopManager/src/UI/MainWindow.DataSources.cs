using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// The main window's new data source, private vault and saved search items.
    /// </summary>
    public partial class MainWindow
    {
        // The search last run, which Save search keeps.
        private SearchItemParameters lastSearch;

        /// <summary>
        /// The user chooses the kind among those a user can add and edits its settings; the new data
        /// source is kept in the options and opened.
        /// </summary>
        private void NewDataSource()
        {
            var kinds = ServiceContainer.Resolve<IDataSourceTypeService>().DataSourceTypes;
            int index = UIService.ShowChoice("New data source", kinds.Select(k => k.DataSourceType.ToString()).ToArray());
            if (index < 0)
            {
                return;
            }

            var dataSource = (BaseConnectionDataSource)Activator.CreateInstance(kinds[index].GetType());
            dataSource.Name = kinds[index].DataSourceType.ToString();
            if (!(ServiceContainer.Resolve<IUIService>() is GtkUIService settings) || !settings.EditSettings("New data source", dataSource))
            {
                return;
            }

            OptionManager.OptionSensitive.DataSources = DataSourceManager.DataSources.Concat(new[] { dataSource }).ToArray();
            OptionManager.SaveOptionsSensitive();
            DataSourceManager.SelectDataSource(dataSource.ID);
            RefreshDataSources();
        }

        /// <summary>
        /// Shows the private vault of the current data source in the tree, or the data source again.
        /// </summary>
        private void TogglePrivateVault()
        {
            var service = ServiceContainer.Resolve<IPrivateConnectionService>();
            if (service.IsCurrent)
            {
                EngineCurrencyManager.CurrentUIEngine = null;
            }
            else if (!service.IsSupported() || service.PrivateDataSource?.ID != ConnectionManager.DataSource.ID)
            {
                // Opening the data source opens its private vault; none is open for this one.
                UIService.ShowWarningMessage("The current data source has no private vault.");
                return;
            }
            else
            {
                EngineCurrencyManager.CurrentUIEngine = service.Engine;
            }

            RefreshDataSources();
            if (service.IsCurrent)
            {
                Title += " - Private vault";
            }
        }

        /// <summary>
        /// Saves the search last run under a name typed; a saved search of that name is replaced.
        /// </summary>
        private void SaveSearch()
        {
            if (lastSearch == null)
            {
                UIService.ShowWarningMessage("Run a search first.");
                return;
            }

            var name = UIService.ShowTextFieldDialog("Save search", lastSearch.Name, "Name");
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            var service = ServiceContainer.Resolve<IAdvancedSearchService>();
            var search = new SearchItemParameters { Items = lastSearch.Items.ToList() };
            var description = string.Join(", ", search.Items.Select(i => $"{service.GetDescriptor(i.SearchItemType).Name} contains \"{i.Value}\""));
            var existing = service.IsSearchParametersExists(name) ? OptionManager.Options.SavedSearchItemParameters.First(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)) : null;
            if (existing != null)
            {
                lastSearch = service.EditSavedSearch(existing, search, name, description);
            }
            else
            {
                service.CreateSearchParameters(search, name, description);
                lastSearch = search;
            }
        }

        private void ExportSearches()
        {
            var file = AskSaveFile("Export searches", "xml");
            if (file != null)
            {
                ServiceContainer.Resolve<IAdvancedSearchService>().ExportSearchParameters(file, OptionManager.Options.SavedSearchItemParameters.ToArray());
            }
        }

        private void ImportSearches()
        {
            var file = UIService.ShowOpenFileDialog("Import searches");
            if (file != null)
            {
                ServiceContainer.Resolve<IAdvancedSearchService>().ImportSearchParameters(file);
            }
        }
    }
}
