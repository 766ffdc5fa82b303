// Stand-in for Javax.Crypto.KeyGenerator (Mono.Android): makes random secret keys; with a provider
// that is a key store, the key is kept there under the alias its spec names.
using Android.Runtime;

namespace Javax.Crypto
{
	[Register ("javax/crypto/KeyGenerator", DoNotGenerateAcw = true)]
	public class KeyGenerator : Java.Lang.Object
	{
		readonly string algorithm;
		readonly string provider;
		int keySize = 256;
		string alias;

		KeyGenerator (string algorithm, string provider)
		{
			this.algorithm = algorithm;
			this.provider = provider;
		}

		public static KeyGenerator GetInstance (string algorithm) => new KeyGenerator (algorithm, null);

		public static KeyGenerator GetInstance (string algorithm, string provider) => new KeyGenerator (algorithm, provider);

		public void Init (int keysize) => keySize = keysize;

		public void Init (Java.Security.Spec.IAlgorithmParameterSpec @params)
		{
			if (@params is Android.Security.Keystore.KeyGenParameterSpec spec) {
				alias = spec.KeystoreAlias;
				if (spec.KeySize > 0)
					keySize = spec.KeySize;
			}
		}

		public ISecretKey GenerateKey ()
		{
			var bytes = new byte [keySize / 8];
			System.Security.Cryptography.RandomNumberGenerator.Fill (bytes);
			var key = new Spec.SecretKeySpec (bytes, algorithm);
			if (provider != null && alias != null)
				Java.Security.KeyStore.Put (provider, alias, key);
			return key;
		}
	}
}
