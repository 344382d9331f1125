using System.Globalization;
using Daldevel.RemoteDesktopManager.Localizations;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Cultures, formats and localised texts of the program.
    /// </summary>
    public interface ILocalizationService : IService
    {
        string CreatedByUnknown { get; }
        string CurrentDateTimeFormat { get; }
        string CurrentDateFormat { get; }
        CultureInfo InitialCultureInfo { get; }
        CultureInfo OriginalCultureInfo { get; }
        LocalizationSource Source { get; }
        CultureInfo TreeViewCultureInfo { get; }
        string UnableToConnectSonicWallVPN { get; }
        string UnableToDisconnectSonicWallVPN { get; }
        string UnableToOpenCommunicationSessionContinue { get; }
        string UnableToOpenVPNContinue { get; }
        string TwoLetterISOLanguageName { get; }
        bool IsFrench { get; }
        CultureInfo CreateCultureInfo(string language);
        string GetBusinessTextFromName(string name);
        string GetEnumText<T>(T enumValue);
        string GetUIText(string name, bool allowNull = false);
        string GetYesNo(bool value);
    }
}
