using System.Text;
using Ionic.Zip;

namespace Daldevel.Compression
{
    /// <summary>
    /// Writes one-entry zip archives protected by a password (DotNetZip): ZipCrypto when asked,
    /// otherwise WinZip AES-256.
    /// </summary>
    public static class ZipHelper
    {
        public static void CreateZipFileFromString(string zipFileName, string entryName, string content, string password, bool useZipCrypto)
        {
            using (var zip = CreateZip(password, useZipCrypto))
            {
                zip.AddEntry(entryName, content ?? string.Empty, new UTF8Encoding(false));
                zip.Save(zipFileName);
            }
        }

        public static void CreateZipFileFromFile(string sourceFileName, string zipFileName, string entryName, string password, bool useZipCrypto)
        {
            using (var zip = CreateZip(password, useZipCrypto))
            {
                zip.AddEntry(entryName, File.ReadAllBytes(sourceFileName));
                zip.Save(zipFileName);
            }
        }

        private static ZipFile CreateZip(string password, bool useZipCrypto)
        {
            var zip = new ZipFile(Encoding.UTF8);
            zip.Password = password;
            zip.Encryption = useZipCrypto ? EncryptionAlgorithm.PkzipWeak : EncryptionAlgorithm.WinZipAes256;
            return zip;
        }
    }
}
