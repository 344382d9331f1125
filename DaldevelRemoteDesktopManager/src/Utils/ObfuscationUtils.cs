using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Utils
{
    /// <summary>
    /// Hides a value kept on this computer behind a key; the same obfuscation as UnsafeEncryptionManager.
    /// </summary>
    public static class ObfuscationUtils
    {
        public static string Obfuscate(string value, string key) => UnsafeEncryptionManager.Obfuscate(value, key);

        public static string Deobfuscate(string value, string key) => UnsafeEncryptionManager.Deobfuscate(value, key);
    }
}
