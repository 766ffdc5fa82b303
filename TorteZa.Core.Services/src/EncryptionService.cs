using System;
using System.Security.Cryptography;
using System.Text;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Encrypts texts with AES under a key derived from a password and CryptoSettings' salt and
    /// IV, and checks the hash a deep link comes with.
    /// </summary>
    public class EncryptionService : IEncryptionService
    {
        private const int Iteraciones = 10000;

        /// <summary>The encrypted text, in base 64.</summary>
        public string Encrypt(string value, string password)
        {
            using var aes = CrearAes(password);
            var datos = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(aes.EncryptCbc(datos, CryptoSettings.iv));
        }

        public string Decrypt(string value, string password)
        {
            using var aes = CrearAes(password);
            var datos = Convert.FromBase64String(value);
            return Encoding.UTF8.GetString(aes.DecryptCbc(datos, CryptoSettings.iv));
        }

        /// <summary>True when the hash is the MD5 hash of the deep link's timestamp.</summary>
        public bool VerifyDeepLinkHash(string hash, string timestamp)
        {
            if (string.IsNullOrEmpty(hash) || string.IsNullOrEmpty(timestamp))
                return false;
            return string.Equals(CalculateMd5Hash(timestamp), hash, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The MD5 hash of the text, in lower-case hexadecimal.</summary>
        public string CalculateMd5Hash(string value)
        {
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(value))).ToLowerInvariant();
        }

        private static Aes CrearAes(string password)
        {
            var aes = Aes.Create();
            aes.Key = Rfc2898DeriveBytes.Pbkdf2(password, CryptoSettings.salt, Iteraciones, HashAlgorithmName.SHA256, 32);
            return aes;
        }
    }
}
