// Stand-in for AndroidX.Security.Crypto.MasterKey (AndroidX): the key of the encrypted preferences,
// named by alias.
using Android.Content;
using Android.Runtime;

namespace AndroidX.Security.Crypto
{
	[Register ("androidx/security/crypto/MasterKey", DoNotGenerateAcw = true)]
	public sealed class MasterKey : Java.Lang.Object
	{
		public const string DefaultMasterKeyAlias = "_androidx_security_master_key_";

		MasterKey (string alias) { KeyAlias = alias; }

		public string KeyAlias { get; }

		[Register ("androidx/security/crypto/MasterKey$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			readonly string alias;

			public Builder (Context context) : this (context, DefaultMasterKeyAlias) { }

			public Builder (Context context, string keyAlias)
			{
				alias = keyAlias;
			}

			/// <summary>
			/// The scheme and authentication settings are ignored; Build only records the alias and
			/// creates no keystore key, unlike AndroidX.
			/// </summary>
			public Builder SetKeyScheme (KeyScheme keyScheme) => this;

			public Builder SetUserAuthenticationRequired (bool authenticationRequired) => this;

			public MasterKey Build () => new MasterKey (alias);
		}

		[Register ("androidx/security/crypto/MasterKey$KeyScheme", DoNotGenerateAcw = true)]
		public sealed class KeyScheme : Java.Lang.Object
		{
			KeyScheme () { }

			public static KeyScheme Aes256Gcm { get; } = new KeyScheme ();
		}
	}
}
