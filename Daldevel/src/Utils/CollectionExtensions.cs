using System.Collections;

namespace Daldevel.Utils
{
    /// <summary>
    /// Small helpers on sequences and dictionaries.
    /// </summary>
    public static class CollectionExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }

        /// <summary>
        /// True for null or a sequence without items.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items)
        {
            return items == null || !items.Any();
        }

        public static bool IsEmpty(this IDictionary dictionary)
        {
            return dictionary.Count == 0;
        }
    }
}
