using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The program's registration: the serial in use and whether it registers the program. No
    /// serial is checked here (the maker's licence keys and server are not available), so a serial
    /// never registers the program: with no licence there is none.
    /// </summary>
    public static partial class RegistrationManager
    {
        /// <summary>
        /// The data source whose licences are in use; Guid.Empty for none.
        /// </summary>
        public static Guid LicenseDatasourceID { get; set; }

        /// <summary>
        /// The serial in use; null when none is stored.
        /// </summary>
        public static string Serial { get; set; }

        public static bool IsRegistered { get; private set; }

        /// <summary>
        /// Decides IsRegistered from the serial in use: unregistered without a serial, and
        /// unregistered with one that LicenseManager cannot verify.
        /// </summary>
        public static void CheckRegistration()
        {
            IsRegistered = !string.IsNullOrEmpty(Serial) && LicenseManager.IsValidSerial(Serial);
        }

        /// <summary>
        /// Takes the serial stored in the engine's data source, when it has one.
        /// </summary>
        public static void TrySetSerial(ConnectionEngine engine)
        {
            string serial = LicenseManager.GetSerial(engine);
            if (!string.IsNullOrEmpty(serial))
            {
                Serial = serial;
                CheckRegistration();
            }
        }

        /// <summary>
        /// Renewing a licence token needs the maker's licence server, which cannot be reached:
        /// the token stays as it is, and the failure is logged.
        /// </summary>
        public static void UpdateJwtLicense(string serial, bool silent)
        {
            LogManager.LogSilentError(new InvalidOperationException("The licence server cannot be reached; the licence token was not renewed."), true);
        }
    }
}
