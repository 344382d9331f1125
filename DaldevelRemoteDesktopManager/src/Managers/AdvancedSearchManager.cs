using System.Xml.Serialization;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Advanced search over entries by field, and the searches saved in the options.
    /// </summary>
    public static class AdvancedSearchManager
    {
        public static SearchDescriptor[] Descriptors { get; } =
        {
            new SearchDescriptor(SearchItemType.Name, "Name", c => c.Name),
            new SearchDescriptor(SearchItemType.Group, "Folder", c => c.Group),
            new SearchDescriptor(SearchItemType.ConnectionType, "Type", c => c.ConnectionType.ToString()),
            new SearchDescriptor(SearchItemType.UserName, "User name", c => c.Credentials?.UserName),
            new SearchDescriptor(SearchItemType.Keywords, "Keywords", c => c.MetaInformation?.Keywords),
        };

        private static List<SearchItemParameters> SavedSearches => OptionManager.Options.SavedSearchItemParameters;

        public static SearchDescriptor GetDescriptor(SearchItemType searchItemType)
        {
            return Descriptors.FirstOrDefault(d => d.SearchItemType == searchItemType);
        }

        /// <summary>
        /// The entries (those of the engine the UI shows when null) that meet every condition.
        /// </summary>
        public static Connection[] Search(SearchItemParameters parameters, Connection[] connections)
        {
            connections = connections ?? EngineCurrencyManager.CurrentUIEngine.Connections;
            return connections
                .Where(connection => parameters.Items.All(item => GetDescriptor(item.SearchItemType).IsMatch(connection, item.Value)))
                .ToArray();
        }

        /// <summary>
        /// Saves the search under the name, with the description.
        /// </summary>
        public static void CreateSearchParameters(SearchItemParameters searchItemParameters, string name, string description)
        {
            searchItemParameters.Name = name;
            searchItemParameters.Description = description;
            SavedSearches.Add(searchItemParameters);
            OptionManager.SaveOptions();
        }

        /// <summary>
        /// Puts the new search, named and described, in place of the saved one; returns it.
        /// </summary>
        public static SearchItemParameters EditSavedSearch(SearchItemParameters searchItemParameters, SearchItemParameters newSearchItemParameters, string name, string description)
        {
            newSearchItemParameters.Name = name;
            newSearchItemParameters.Description = description;

            int index = SavedSearches.IndexOf(searchItemParameters);
            if (index >= 0)
            {
                SavedSearches[index] = newSearchItemParameters;
            }
            else
            {
                SavedSearches.Add(newSearchItemParameters);
            }

            OptionManager.SaveOptions();
            return newSearchItemParameters;
        }

        public static bool IsSearchParametersExists(string name)
        {
            return SavedSearches.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Writes the searches to an XML file.
        /// </summary>
        public static void ExportSearchParameters(string path, SearchItemParameters[] searchItemParameters)
        {
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(SearchItemParameters[])).Serialize(stream, searchItemParameters);
            }
        }

        /// <summary>
        /// Reads the searches of an exported file into the saved ones; a saved search of the same
        /// name is replaced.
        /// </summary>
        public static void ImportSearchParameters(string path)
        {
            SearchItemParameters[] imported;
            using (var stream = File.OpenRead(path))
            {
                imported = (SearchItemParameters[])new XmlSerializer(typeof(SearchItemParameters[])).Deserialize(stream);
            }

            foreach (SearchItemParameters search in imported)
            {
                SavedSearches.RemoveAll(s => string.Equals(s.Name, search.Name, StringComparison.OrdinalIgnoreCase));
                SavedSearches.Add(search);
            }

            OptionManager.SaveOptions();
        }
    }
}
