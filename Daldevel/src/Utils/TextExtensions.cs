using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Daldevel.Utils
{
    /// <summary>
    /// Small helpers on strings and secure strings.
    /// </summary>
    public static class TextExtensions
    {
        public static bool AreCaseInsensitiveEquals(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        public static string HtmlEncode(this string value)
        {
            return WebUtility.HtmlEncode(value);
        }

        /// <summary>
        /// UTF-8 bytes of the text.
        /// </summary>
        public static byte[] ToBytes(this string value)
        {
            return Encoding.UTF8.GetBytes(value ?? string.Empty);
        }

        /// <summary>
        /// Null stays null.
        /// </summary>
        public static SecureString ToSecureString(this string value)
        {
            if (value == null)
            {
                return null;
            }

            var secure = new SecureString();
            foreach (var c in value)
            {
                secure.AppendChar(c);
            }
            secure.MakeReadOnly();
            return secure;
        }

        public static bool IsNullOrEmpty(this SecureString value)
        {
            return value == null || value.Length == 0;
        }

        /// <summary>
        /// The plain text of a secure string; null stays null.
        /// </summary>
        public static string ToUnsecureString(this SecureString value)
        {
            if (value == null)
            {
                return null;
            }

            var pointer = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }
    }
}
