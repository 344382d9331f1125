using System.Text;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The keywords (tags) of entries. A keyword string separates keywords with spaces and puts a
    /// keyword that holds a space in double quotes.
    /// </summary>
    public static class KeywordsManager
    {
        /// <summary>
        /// The keywords of the string, each once (case ignored), in their order.
        /// </summary>
        public static Keyword[] GetKeywords(string currentKeywords)
        {
            return Split(currentKeywords)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Select(name => new Keyword { Name = name, Count = 1, IsSelected = true })
                .ToArray();
        }

        /// <summary>
        /// Every keyword of the entries, sorted by name, with the number of entries carrying it;
        /// those of currentKeywords are selected (and listed even when no entry has them). With
        /// caseSensitive, keywords differing only in case are kept apart; with selectedOnly, only
        /// the selected ones are listed.
        /// </summary>
        public static SortableBindingList<Keyword> GetKeywords(string currentKeywords, Connection[] connections, bool caseSensitive, bool selectedOnly)
        {
            StringComparer comparer = caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
            var keywords = new Dictionary<string, Keyword>(comparer);

            foreach (Connection connection in connections ?? new Connection[0])
            {
                foreach (string name in Split(connection.MetaInformation?.Keywords).Distinct(comparer))
                {
                    if (!keywords.TryGetValue(name, out Keyword keyword))
                    {
                        keyword = new Keyword { Name = name };
                        keywords.Add(name, keyword);
                    }

                    keyword.Count++;
                }
            }

            foreach (string name in Split(currentKeywords))
            {
                if (!keywords.TryGetValue(name, out Keyword keyword))
                {
                    keyword = new Keyword { Name = name };
                    keywords.Add(name, keyword);
                }

                keyword.IsSelected = true;
            }

            var result = new SortableBindingList<Keyword>();
            foreach (Keyword keyword in keywords.Values.Where(k => !selectedOnly || k.IsSelected))
            {
                result.Add(keyword);
            }

            result.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            return result;
        }

        private static IEnumerable<string> Split(string keywords)
        {
            if (string.IsNullOrWhiteSpace(keywords))
            {
                yield break;
            }

            var current = new StringBuilder();
            bool quoted = false;
            foreach (char c in keywords)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (current.Length > 0)
                    {
                        yield return current.ToString();
                        current.Clear();
                    }
                }
                else
                {
                    current.Append(c);
                }
            }

            if (current.Length > 0)
            {
                yield return current.ToString();
            }
        }
    }
}
