using System.Globalization;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The countries known to .NET (a RegionInfo for each specific culture), sorted by English
    /// name, with lookups between name and two-letter ISO code.
    /// </summary>
    public static class CountryManager
    {
        private static readonly Lazy<SortableBindingList<CountryInfo>> countries = new Lazy<SortableBindingList<CountryInfo>>(LoadCountries);

        public static SortableBindingList<CountryInfo> Countries => countries.Value;

        /// <summary>
        /// The code of the country with that name (case-insensitive); null when unknown.
        /// </summary>
        public static string GetCountryCode(string countryName)
        {
            return Countries.FirstOrDefault(c => string.Equals(c.Name, countryName, StringComparison.OrdinalIgnoreCase))?.Code;
        }

        /// <summary>
        /// The name of the country with that code (case-insensitive); null when unknown.
        /// </summary>
        public static string GetCountryName(string countryCode)
        {
            return Countries.FirstOrDefault(c => string.Equals(c.Code, countryCode, StringComparison.OrdinalIgnoreCase))?.Name;
        }

        private static SortableBindingList<CountryInfo> LoadCountries()
        {
            var byCode = new Dictionary<string, CountryInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (var culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                RegionInfo region;
                try
                {
                    region = new RegionInfo(culture.Name);
                }
                catch (ArgumentException)
                {
                    continue;
                }

                // Two letters only: leaves out numeric or made-up regions such as "001".
                if (region.TwoLetterISORegionName.Length == 2 && char.IsLetter(region.TwoLetterISORegionName[0]) && !byCode.ContainsKey(region.TwoLetterISORegionName))
                {
                    byCode.Add(region.TwoLetterISORegionName, new CountryInfo { Code = region.TwoLetterISORegionName.ToUpperInvariant(), Name = region.EnglishName });
                }
            }

            var list = new SortableBindingList<CountryInfo>();
            foreach (var country in byCode.Values.OrderBy(c => c.Name, StringComparer.Ordinal))
            {
                list.Add(country);
            }

            return list;
        }
    }
}
