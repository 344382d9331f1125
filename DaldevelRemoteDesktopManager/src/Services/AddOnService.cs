/*
 * Exposes add-on operations through IAddOnService by forwarding each call unchanged to
 * Managers.AddOnManager, so name lookup, encryption, decryption and the missing-add-on check all
 * happen there. This class keeps no state of its own.
 */
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class AddOnService : IAddOnService
    {
        public string ServiceName => "AddOnService";

        public string AddOnName(string addOnID)
        {
            return Managers.AddOnManager.AddOnName(addOnID);
        }

        public string Decrypt(string encryptedValue, string addOnID)
        {
            return Managers.AddOnManager.Decrypt(encryptedValue, addOnID);
        }

        public string Encrypt(string value, string addOnID)
        {
            return Managers.AddOnManager.Encrypt(value, addOnID);
        }

        public bool IsMissingAddOn(Connection connection)
        {
            return Managers.AddOnManager.IsMissingAddOn(connection);
        }
    }
}
