/*
 * Exposes the current localization settings and localized texts, mostly read through on each
 * access from the static LocalizationManager and its Resources. CreatedByUnknown comes from
 * UIResources instead. The language-name checks come from CultureInfo.CurrentCulture, so they
 * follow the calling thread's culture rather than the manager's stored cultures.
 */
using System.Globalization;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Localizations;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Services
{
#pragma warning disable CS1591
    public class LocalizationService : ILocalizationService
    {
        /// <summary>
        /// Taken from UIResources directly, not from LocalizationManager.Resources like the VPN and
        /// session messages below.
        /// </summary>
        public string CreatedByUnknown => UIResources.lblUnknown;

        public string CurrentDateTimeFormat => LocalizationManager.CurrentDateTimeFormat;

        public string CurrentDateFormat => LocalizationManager.CurrentDateFormat;

        public CultureInfo InitialCultureInfo => LocalizationManager.InitialCultureInfo;

        public CultureInfo OriginalCultureInfo => LocalizationManager.OriginalCultureInfo;

        public string ServiceName => @"LocalizationService";

        public LocalizationSource Source => LocalizationManager.Source;

        public CultureInfo TreeViewCultureInfo => LocalizationManager.TreeViewCultureInfo;

        public string UnableToConnectSonicWallVPN => LocalizationManager.Resources.UnableToConnectSonicWallVPN;

        public string UnableToDisconnectSonicWallVPN => LocalizationManager.Resources.UnableToDisconnectSonicWallVPN;

        public string UnableToOpenCommunicationSessionContinue => LocalizationManager.Resources.UnableToOpenCommunicationSessionContinue;

        public string UnableToOpenVPNContinue => LocalizationManager.Resources.UnableToOpenVPNContinue;

        /// <summary>
        /// Read from CultureInfo.CurrentCulture each time, so it can differ from the value of
        /// InitialCultureInfo or TreeViewCultureInfo.
        /// </summary>
        public string TwoLetterISOLanguageName => CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

        /// <summary>
        /// Uses an ordinal, case-insensitive match on the two-letter name: for example, fr-CA gives
        /// "fr" and returns true, while en-US gives "en" and returns false.
        /// </summary>
        public bool IsFrench => TwoLetterISOLanguageName.Equals("fr", System.StringComparison.OrdinalIgnoreCase);

        public CultureInfo CreateCultureInfo(string language)
        {
            return LocalizationManager.CreateCultureInfo(language);
        }

        public string GetBusinessTextFromName(string name)
        {
            return LocalizationManager.GetBusinessTextFromName(name);
        }

        public string GetEnumText<T>(T enumValue)
        {
            return LocalizationManager.GetEnumText(enumValue);
        }

        /// <summary>
        /// allowNull defaults to false and is forwarded as given.
        /// </summary>
        public string GetUIText(string name, bool allowNull = false)
        {
            return LocalizationManager.GetUIText(name, allowNull);
        }

        public string GetYesNo(bool value)
        {
            return LocalizationManager.GetYesNo(value);
        }
    }
#pragma warning restore CS1591
}
