using System.Text;

namespace Daldevel.Utils
{
    /// <summary>
    /// A CSV document (RFC 4180 quoting): an optional header and rows of cells.
    /// </summary>
    public class Csv
    {
        private readonly List<CsvRow> rows = new List<CsvRow>();

        private string[] header;

        public IReadOnlyList<CsvRow> Rows => rows;

        public void SetHeader(string[] columns)
        {
            header = columns;
        }

        public void AddRow(CsvRow row)
        {
            rows.Add(row);
        }

        public void DeleteLastRow()
        {
            if (rows.Count > 0)
            {
                rows.RemoveAt(rows.Count - 1);
            }
        }

        /// <summary>
        /// The header line, then one line per row, each ended by CRLF.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            if (header != null)
            {
                builder.Append(WriteCsvItems(header)).Append("\r\n");
            }

            foreach (var row in rows)
            {
                builder.Append(WriteCsvItems(row.Values)).Append("\r\n");
            }

            return builder.ToString();
        }

        /// <summary>
        /// The items as one comma-separated line.
        /// </summary>
        public static string WriteCsvItems(string[] items)
        {
            return string.Join(",", items.Select(WriteCsvItem));
        }

        /// <summary>
        /// Quotes a value holding a comma, quote or line break, doubling its quotes.
        /// </summary>
        public static string WriteCsvItem(string item)
        {
            if (string.IsNullOrEmpty(item))
            {
                return string.Empty;
            }

            if (item.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + item.Replace("\"", "\"\"") + "\"";
            }

            return item;
        }
    }

    /// <summary>
    /// One CSV line with a fixed number of cells.
    /// </summary>
    public class CsvRow
    {
        public CsvRow(int count)
        {
            Values = new string[count];
        }

        public string[] Values { get; }

        public string this[int index]
        {
            get => Values[index];
            set => Values[index] = value;
        }
    }
}
