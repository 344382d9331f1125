using System.Globalization;
using Daldevel.RemoteDesktopManager.Localizations;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Cultures, date formats and texts read by name from the string resources.
    /// </summary>
    public static class LocalizationManager
    {
        private static readonly LocalizationSource source = new LocalizationSource();

        /// <summary>
        /// The UI culture the program started with.
        /// </summary>
        public static CultureInfo InitialCultureInfo { get; } = CultureInfo.CurrentUICulture;

        /// <summary>
        /// The formatting culture the program started with.
        /// </summary>
        public static CultureInfo OriginalCultureInfo { get; } = CultureInfo.CurrentCulture;

        /// <summary>
        /// Names in the tree view are compared in the current culture.
        /// </summary>
        public static CultureInfo TreeViewCultureInfo => CultureInfo.CurrentCulture;

        public static string CurrentDateFormat => CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

        public static string CurrentDateTimeFormat => CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;

        public static LocalizationSource Source => source;

        public static LocalizationSource Resources => source;

        /// <summary>
        /// An unknown or empty language name gives the invariant culture.
        /// </summary>
        public static CultureInfo CreateCultureInfo(string language)
        {
            if (string.IsNullOrEmpty(language))
            {
                return CultureInfo.InvariantCulture;
            }

            try
            {
                return new CultureInfo(language);
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.InvariantCulture;
            }
        }

        /// <summary>
        /// The BusinessResources text of that name, or the name itself when there is none.
        /// </summary>
        public static string GetBusinessTextFromName(string name)
        {
            return BusinessResources.ResourceManager.GetString(name, BusinessResources.Culture) ?? name;
        }

        /// <summary>
        /// The BusinessResources text named "EnumType_Member", or the member's name.
        /// </summary>
        public static string GetEnumText<T>(T enumValue)
        {
            var name = typeof(T).Name + "_" + enumValue;
            return BusinessResources.ResourceManager.GetString(name, BusinessResources.Culture) ?? enumValue?.ToString();
        }

        /// <summary>
        /// The UIResources text of that name; when there is none, null if allowNull, else the name.
        /// </summary>
        public static string GetUIText(string name, bool allowNull = false)
        {
            var text = UIResources.ResourceManager.GetString(name, UIResources.Culture);
            return text ?? (allowNull ? null : name);
        }

        public static string GetYesNo(bool value)
        {
            return value ? UIResources.lblYes : UIResources.lblNo;
        }
    }
}
