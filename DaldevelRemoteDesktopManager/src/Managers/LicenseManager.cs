using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The licences stored in data sources or given to users. A serial can only be verified with
    /// the maker's keys, which are not here, so no serial is valid.
    /// </summary>
    public static class LicenseManager
    {
        /// <summary>
        /// True when the current data source's licence registers the program.
        /// </summary>
        public static bool IsDataSourceLicensed => RegistrationManager.IsRegistered && RegistrationManager.LicenseDatasourceID != Guid.Empty;

        /// <summary>
        /// The serial of the first licence of the engine's data source that has not expired;
        /// null when there is none.
        /// </summary>
        public static string GetSerial(ConnectionEngine engine)
        {
            return engine?.Licenses?.FirstOrDefault(l => !l.IsExpired && !string.IsNullOrEmpty(l.Serial))?.Serial;
        }

        /// <summary>
        /// The licence assigned to the user; null for no user or no licence.
        /// </summary>
        public static DataSourceLicense GetUserSerial(UserInfo user)
        {
            if (string.IsNullOrEmpty(user?.Serial))
            {
                return null;
            }

            return new DataSourceLicense { Serial = user.Serial };
        }

        /// <summary>
        /// No serial verifies without the maker's keys: always false.
        /// </summary>
        public static bool IsValidSerial(string serial)
        {
            return false;
        }
    }
}
