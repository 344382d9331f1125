/*
 * P/Invoke bindings to libsecret for storing, looking up and clearing a password. The schema
 * struct is passed by reference to each native function, with its attributes marshalled as a fixed
 * inline array.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldevel.RemoteDesktopManager
{
    public static class LibSecretNative
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct SecretSchemaAttribute
        {
            public string name;
            public SecretSchemaAttributeType type;
        }

        public enum SecretSchemaAttributeType
        {
            SECRET_SCHEMA_ATTRIBUTE_STRING,
            SECRET_SCHEMA_ATTRIBUTE_INTEGER,
            SECRET_SCHEMA_ATTRIBUTE_BOOLEAN
        }

        public enum SecretSchemaFlags
        {
            SECRET_SCHEMA_NONE,
            SECRET_SCHEMA_DONT_MATCH_NAME
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SecretSchema
        {
            public string name;
            public SecretSchemaFlags flags;

            /// <summary>
            /// Marshalled inline as exactly 12 entries; libsecret stops reading the list at the
            /// first entry whose name is null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public SecretSchemaAttribute[] attributes;
        }

        /// <summary>
        /// The native function is variadic and takes name/value pairs ended by NULL. The defaulted
        /// last parameter supplies that terminator, so only one attribute pair can be passed.
        /// </summary>
        [DllImport("libsecret-1.so.0")]
        public static extern bool secret_password_store_sync(ref SecretSchema schema, string collection, string label, string password, nint cancellable, ref IntPtr error, string attributeName, string attributeValue, string finishWithNull = null);

        [DllImport("libsecret-1.so.0")]
        public static extern string secret_password_lookup_sync(ref SecretSchema schema, nint cancellable, ref IntPtr error, string attributeName, string attributeValue, string finishWithNull = null);

        [DllImport("libsecret-1.so.0")]
        public static extern bool secret_password_clear_sync(ref SecretSchema schema, nint cancellable, ref IntPtr error, string finishWithNull = null);
    }
}
