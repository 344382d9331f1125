// Stand-in for PasswordManagerAccess.Common: only what the program calls.
namespace PasswordManagerAccess.Common
{
    /// <summary>
    /// Where a sign-in keeps what it remembers for a device.
    /// </summary>
    public interface ISecureStorage
    {
        string LoadString(string name);

        void StoreString(string name, string value);
    }

    /// <summary>
    /// Remembers nothing.
    /// </summary>
    public class NullStorage : ISecureStorage
    {
        public string LoadString(string name) => null;

        public void StoreString(string name, string value)
        {
        }
    }
}

namespace PasswordManagerAccess.Common.Ui
{
}
