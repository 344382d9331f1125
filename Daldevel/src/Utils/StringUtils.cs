namespace Daldevel.Utils
{
    /// <summary>
    /// String helpers, callable as extensions too.
    /// </summary>
    public static partial class StringUtils
    {
        /// <summary>
        /// The value, or an empty string for null.
        /// </summary>
        public static string NullToEmpty(this string value)
        {
            return value ?? string.Empty;
        }
    }
}
