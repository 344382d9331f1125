using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The country list and lookups between country names and codes.
    /// </summary>
    public interface ICountryService : IService
    {
        SortableBindingList<CountryInfo> Countries { get; }
        string GetCountryCode(string countryName);
        string GetCountryName(string countryCode);
    }
}
