namespace Daldevel.Utils
{
    /// <summary>
    /// GUID text checks.
    /// </summary>
    public static partial class StringUtils
    {
        public static bool IsGuid(string value)
        {
            return Guid.TryParse(value, out _);
        }
    }
}
