using Android.App;
using Android.Content;
using Android.Security.Keystore;
using Java.Security;
using Javax.Crypto;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// What reading a secret under the fingerprint takes: the screen lock, the Android key store
    /// that holds the key, a generator of AES keys in it, and an AES/CBC/PKCS7 cipher.
    /// </summary>
    public class FingerprintModule
    {
        private const string KeyStoreName = "AndroidKeyStore";
        private readonly Context _context;

        public FingerprintModule(Context context)
        {
            _context = context;
        }

        public KeyguardManager ProvidesKeyguardManager(Context context)
        {
            return (KeyguardManager)context.GetSystemService(Context.KeyguardService);
        }

        public KeyStore ProvidesKeystore()
        {
            return KeyStore.GetInstance(KeyStoreName);
        }

        public KeyGenerator ProvidesKeyGenerator()
        {
            return KeyGenerator.GetInstance(KeyProperties.KeyAlgorithmAes, KeyStoreName);
        }

        public Cipher ProvidesCipher(KeyStore keyStore)
        {
            return Cipher.GetInstance(KeyProperties.KeyAlgorithmAes + "/" + KeyProperties.BlockModeCbc + "/" + KeyProperties.EncryptionPaddingPkcs7);
        }
    }
}
