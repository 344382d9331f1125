// Stand-in for the maker's OnePasswordManagement library (reader of a local 1Password vault): the vault is a local
// JSON file {"Password": "...", "Items": [{"Uuid", "Title", "Username", "Password"}]}. Only what the program calls.
using Newtonsoft.Json;

namespace OnePasswordManagement
{
    /// <summary>
    /// A local vault opened with its master password.
    /// </summary>
    public class Keychain
    {
        /// <summary>
        /// Throws ArgumentException (parameter "folder") when the vault cannot be read, and (parameter "password")
        /// when the password is wrong.
        /// </summary>
        public Keychain(string folder, string password)
        {
            if (string.IsNullOrEmpty(folder) || !File.Exists(folder))
            {
                throw new ArgumentException("The 1Password data cannot be found.", nameof(folder));
            }

            var data = JsonConvert.DeserializeObject<KeychainFile>(File.ReadAllText(folder));
            if (data == null || data.Password != password)
            {
                throw new ArgumentException("Wrong master password.", nameof(password));
            }

            Items = data.Items ?? new KeychainItem[0];
        }

        public KeychainItem[] Items { get; }

        public bool TryGetItem(string uuid, out KeychainItem item)
        {
            item = Items.FirstOrDefault(i => string.Equals(i.Uuid, uuid, StringComparison.OrdinalIgnoreCase));
            return item != null;
        }

        private class KeychainFile
        {
            public string Password { get; set; }

            public KeychainItem[] Items { get; set; }
        }
    }

    /// <summary>
    /// An item of the vault.
    /// </summary>
    public class KeychainItem
    {
        public string Uuid { get; set; }

        public string Title { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
