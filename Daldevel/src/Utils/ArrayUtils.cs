using System;
using System.Collections.Generic;

namespace Daldevel.Utils
{
    /// <summary>
    /// Small helpers for arrays and lists.
    /// </summary>
    public static class ArrayUtils
    {
        public static bool IsNullOrEmpty<T>(this T[] array)
        {
            return array == null || array.Length == 0;
        }

        /// <summary>
        /// Removes from the list every item the predicate matches; returns how many were removed.
        /// </summary>
        public static int Remove<T>(List<T> list, Predicate<T> match)
        {
            return list.RemoveAll(match);
        }
    }
}
