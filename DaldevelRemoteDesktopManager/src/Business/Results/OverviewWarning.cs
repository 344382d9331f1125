namespace Daldevel.RemoteDesktopManager.Business.Results
{
    /// <summary>
    /// A coloured banner at the top of an overview.
    /// </summary>
    public class OverviewWarning
    {
        public OverviewWarning(string details, string title, WarningStateColor color)
        {
            Details = details;
            Title = title;
            Color = color;
        }

        public string Details { get; }

        public string Title { get; }

        public WarningStateColor Color { get; }

        /// <summary>
        /// Lower-case colour name used as CSS class.
        /// </summary>
        public string ColorName => Color.ToString().ToLowerInvariant();
    }

    /// <summary>
    /// Colour of an overview warning.
    /// </summary>
    public enum WarningStateColor
    {
        Yellow,
        Blue,
        Orange,
    }

    /// <summary>
    /// A temporary-access notice of an entry.
    /// </summary>
    public class TemporaryAccessWarning
    {
        public string Title { get; set; }

        public string Details { get; set; }
    }
}
