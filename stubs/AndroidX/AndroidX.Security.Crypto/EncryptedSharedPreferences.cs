// Stand-in for AndroidX.Security.Crypto.EncryptedSharedPreferences (AndroidX): preferences that Android
// keeps encrypted under a key of the device's keystore. The stand-in device has no keystore: they are
// the app's preferences of that file name, under the app folder.
using Android.Content;
using Android.Runtime;

namespace AndroidX.Security.Crypto
{
	[Register ("androidx/security/crypto/EncryptedSharedPreferences", DoNotGenerateAcw = true)]
	public sealed class EncryptedSharedPreferences : Java.Lang.Object
	{
		public static ISharedPreferences Create (Context context, string fileName, MasterKey masterKey, PrefKeyEncryptionScheme prefKeyEncryptionScheme, PrefValueEncryptionScheme prefValueEncryptionScheme)
			=> context.GetSharedPreferences (fileName, FileCreationMode.Private);

		[Register ("androidx/security/crypto/EncryptedSharedPreferences$PrefKeyEncryptionScheme", DoNotGenerateAcw = true)]
		public sealed class PrefKeyEncryptionScheme : Java.Lang.Object
		{
			PrefKeyEncryptionScheme () { }

			public static PrefKeyEncryptionScheme Aes256Siv { get; } = new PrefKeyEncryptionScheme ();
		}

		[Register ("androidx/security/crypto/EncryptedSharedPreferences$PrefValueEncryptionScheme", DoNotGenerateAcw = true)]
		public sealed class PrefValueEncryptionScheme : Java.Lang.Object
		{
			PrefValueEncryptionScheme () { }

			public static PrefValueEncryptionScheme Aes256Gcm { get; } = new PrefValueEncryptionScheme ();
		}
	}
}
