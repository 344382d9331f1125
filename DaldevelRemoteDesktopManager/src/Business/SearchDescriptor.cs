namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An entry field an advanced search looks in: its name and how to read it from an entry.
    /// </summary>
    public class SearchDescriptor
    {
        private readonly Func<Connection, string> getValue;

        public SearchDescriptor(SearchItemType searchItemType, string name, Func<Connection, string> getValue)
        {
            SearchItemType = searchItemType;
            Name = name;
            this.getValue = getValue;
        }

        public SearchItemType SearchItemType { get; }

        public string Name { get; }

        /// <summary>
        /// The field's text in the entry; null when the entry has none.
        /// </summary>
        public string GetValue(Connection connection)
        {
            return getValue(connection);
        }

        /// <summary>
        /// True when the field holds the value (case ignored); an empty value matches any entry.
        /// </summary>
        public bool IsMatch(Connection connection, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            string fieldValue = GetValue(connection);
            return fieldValue != null && fieldValue.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
