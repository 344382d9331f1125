using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The add-ons: names, the encryption of their secrets, missing add-ons of entries.
    /// </summary>
    public interface IAddOnService : IService
    {
        string AddOnName(string addOnID);

        string Decrypt(string encryptedValue, string addOnID);

        string Encrypt(string value, string addOnID);

        bool IsMissingAddOn(Connection connection);
    }
}
