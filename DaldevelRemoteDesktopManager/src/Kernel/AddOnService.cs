using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Static entry to the IAddOnService registered in the ServiceContainer.
    /// </summary>
    public static class AddOnService
    {
        private static IAddOnService Service => ServiceContainer.Resolve<IAddOnService>();

        public static string Decrypt(string encryptedValue, string addOnID) => Service.Decrypt(encryptedValue, addOnID);

        public static string Encrypt(string value, string addOnID) => Service.Encrypt(value, addOnID);
    }
}
