using System.IO;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// This class provides access to the UnsafeEncryptionManager static class
    /// </summary>
    public class UnsafeEncryptionService : IUnsafeEncryptionService
    {
        public string ServiceName => "EncryptionService";

        /// <summary>
        /// One overload hashes raw bytes and the other a string; both return the digest as a
        /// string.
        /// </summary>
        public string CalculateMD5(byte[] image)
        {
            return UnsafeEncryptionManager.CalculateMD5(image);
        }

        public string CalculateMD5(string value)
        {
            return UnsafeEncryptionManager.CalculateMD5(value);
        }

        public string CreateHash(string value)
        {
            return UnsafeEncryptionManager.CreateHash(value);
        }

        public byte[] Deobfuscate(byte[] data, string passPhrase)
        {
            return UnsafeEncryptionManager.Deobfuscate(data, passPhrase);
        }

        public string Deobfuscate(string cipherText, string passPhrase)
        {
            return UnsafeEncryptionManager.Deobfuscate(cipherText, passPhrase);
        }

        public string DecryptWithSalt(string cipherText, string passPhrase, string saltValue)
        {
            return UnsafeEncryptionManager.DecryptWithSalt(cipherText, passPhrase, saltValue);
        }
        public byte[] DecryptWithSalt(byte[] cipherText, string passPhrase, string saltValue)
        {
            return UnsafeEncryptionManager.DecryptWithSalt(cipherText, passPhrase, saltValue);
        }

        public string Obfuscate(string plainText, string passPhrase)
        {
            return UnsafeEncryptionManager.Obfuscate(plainText, passPhrase);
        }

        /// <summary>
        /// Returns the Stream the manager produces for the given input stream.
        /// </summary>
        public Stream Obfuscate(Stream plainText, string passPhrase)
        {
            return UnsafeEncryptionManager.Obfuscate(plainText, passPhrase);
        }

        public string EncryptWithSalt(string plainText, string passPhrase, string saltValue)
        {
            return UnsafeEncryptionManager.EncryptWithSalt(plainText, passPhrase, saltValue);
        }

        public byte[] EncryptWithSalt(byte[] plainText, string passPhrase, string saltValue)
        {
            return UnsafeEncryptionManager.EncryptWithSalt(plainText, passPhrase, saltValue);
        }

        /// <summary>
        /// Takes no input; the key bytes come entirely from the manager.
        /// </summary>
        public byte[] GenerateKey()
        {
            return UnsafeEncryptionManager.GenerateKey();
        }

        /// <summary>
        /// machineName defaults to null and is passed on as is, along with fileName and the
        /// createAnInstanceIfNotExists flag.
        /// </summary>
        public T LoadObjectFromEncryptedFile<T>(string fileName, bool createAnInstanceIfNotExists, string machineName = null)
        {
            return UnsafeEncryptionManager.LoadObjectFromEncryptedFile<T>(fileName, createAnInstanceIfNotExists, machineName);
        }
    }

}
