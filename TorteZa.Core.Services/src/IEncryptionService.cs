/*
 * Declares password-based encryption and decryption of strings, a deep-link hash check against a
 * timestamp, and MD5 hashing.
 */
namespace TorteZa.Core.Services
{
    public interface IEncryptionService
    {
        string Encrypt(string value, string password);
        string Decrypt(string value, string password);
        bool VerifyDeepLinkHash(string hash, string timestamp);
        string CalculateMd5Hash(string value);
    }
}
