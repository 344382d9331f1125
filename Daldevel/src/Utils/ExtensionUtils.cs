using System;

namespace Daldevel.Utils
{
    /// <summary>
    /// Small conversions written as extensions.
    /// </summary>
    public static class ExtensionUtils
    {
        /// <summary>
        /// The GUID the text holds; Guid.Empty for null or text that is not a GUID.
        /// </summary>
        public static Guid ToGuid(this string value)
        {
            return Guid.TryParse(value, out Guid result) ? result : Guid.Empty;
        }
    }
}
