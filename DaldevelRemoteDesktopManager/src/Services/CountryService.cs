/*
 * Wraps the static CountryManager to list countries and to convert between country names and
 * codes, keeping no state itself. Countries returns whatever list the manager exposes, without
 * wrapping it.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class CountryService : ICountryService
    {
        public SortableBindingList<CountryInfo> Countries
        {
            get
            {
                return Daldevel.RemoteDesktopManager.Managers.CountryManager.Countries;
            }
        }
        public string ServiceName
        {
            get
            {
                return "CountryService";
            }
        }
        /// <summary>
        /// Name-to-code and code-to-name are separate lookups, and the manager alone decides what
        /// unknown or null input yields.
        /// </summary>
        public string GetCountryCode(string countryName)
        {
            return Daldevel.RemoteDesktopManager.Managers.CountryManager.GetCountryCode(countryName);
        }
        public string GetCountryName(string countryCode)
        {
            return Daldevel.RemoteDesktopManager.Managers.CountryManager.GetCountryName(countryCode);
        }
    }
}
