using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Daldevel.Utils
{
    /// <summary>
    /// Secure strings back to plain text.
    /// </summary>
    public static partial class StringUtils
    {
        /// <summary>
        /// The text of a secure string; null for null.
        /// </summary>
        public static string SecureStringToString(SecureString value)
        {
            if (value == null)
            {
                return null;
            }

            IntPtr pointer = Marshal.SecureStringToGlobalAllocUnicode(value);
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
