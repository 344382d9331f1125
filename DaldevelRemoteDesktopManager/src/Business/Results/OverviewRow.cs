namespace Daldevel.RemoteDesktopManager.Business.Results
{
    /// <summary>
    /// A label/value line of an HTML overview; ClassName is its CSS class.
    /// </summary>
    public class OverviewRow
    {
        public string ClassName { get; set; }

        public string Label { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// A row whose value is a link.
    /// </summary>
    public class OverviewRowHref : OverviewRow
    {
        public string Href { get; set; }
    }

    /// <summary>
    /// A row listing keywords (Value holds them separated by spaces).
    /// </summary>
    public class OverviewRowKeyword : OverviewRow
    {
        public string[] Keywords => (Value ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// An audit line (who and when).
    /// </summary>
    public class OverviewRowAudit : OverviewRow
    {
    }

    /// <summary>
    /// A separator between groups of rows; its Value is a blank so row filters keep it.
    /// </summary>
    public class OverviewRowSpace : OverviewRow
    {
        public OverviewRowSpace()
        {
            Value = " ";
        }
    }
}
