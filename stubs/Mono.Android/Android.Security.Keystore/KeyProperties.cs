// Stand-in for Android.Security.Keystore.KeyProperties (Mono.Android).
namespace Android.Security.Keystore
{
	public static class KeyProperties
	{
		public const string KeyAlgorithmAes = "AES";
		public const string BlockModeCbc = "CBC";
		public const string EncryptionPaddingPkcs7 = "PKCS7Padding";
	}
}
