using System.Collections.Generic;

namespace Daldevel.Utils
{
    /// <summary>
    /// Helpers on dictionaries.
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Sets the value of key, adding the key when it is new.
        /// </summary>
        public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            dictionary[key] = value;
        }
    }
}
