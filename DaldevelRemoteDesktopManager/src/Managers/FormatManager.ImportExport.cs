using System.Globalization;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Date formats of exports and reports, and "time ago" texts.
    /// </summary>
    public static partial class FormatManager
    {
        /// <summary>
        /// The current culture's short date pattern, followed by the long time pattern when asked.
        /// </summary>
        public static string GetDateFormat(bool withTime = false)
        {
            var format = CultureInfo.CurrentCulture.DateTimeFormat;
            return withTime ? format.ShortDatePattern + " " + format.LongTimePattern : format.ShortDatePattern;
        }

        public static string FormatDateTime(DateTime dateTime)
        {
            return dateTime.ToString(GetDateFormat(true));
        }

        public static string ToAgoString(DateTime? dateTime, bool addSuffix)
        {
            return dateTime == null ? string.Empty : AgoText(DateTime.Now - dateTime.Value, addSuffix);
        }

        public static string UtcToAgoString(DateTime? dateTime, bool addSuffix)
        {
            return dateTime == null ? string.Empty : AgoText(DateTime.UtcNow - dateTime.Value, addSuffix);
        }

        private static string AgoText(TimeSpan span, bool addSuffix)
        {
            string text;
            if (span.TotalMinutes < 1)
                text = "less than a minute";
            else if (span.TotalHours < 1)
                text = $"{(int)span.TotalMinutes} minute(s)";
            else if (span.TotalDays < 1)
                text = $"{(int)span.TotalHours} hour(s)";
            else
                text = $"{(int)span.TotalDays} day(s)";
            return addSuffix ? text + " ago" : text;
        }
    }
}
