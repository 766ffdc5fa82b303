// Stand-in for Android.Security.Keystore.KeyGenParameterSpec (Mono.Android): how a key store key is made.
using Android.Runtime;

namespace Android.Security.Keystore
{
	[Register ("android/security/keystore/KeyGenParameterSpec", DoNotGenerateAcw = true)]
	public sealed class KeyGenParameterSpec : Java.Lang.Object, Java.Security.Spec.IAlgorithmParameterSpec
	{
		KeyGenParameterSpec () { }

		public string KeystoreAlias { get; private set; }

		public int KeySize { get; private set; } = -1;

		public bool IsUserAuthenticationRequired { get; private set; }

		[Register ("android/security/keystore/KeyGenParameterSpec$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			readonly KeyGenParameterSpec spec = new ();

			public Builder (string keystoreAlias, KeyStorePurpose purposes)
			{
				spec.KeystoreAlias = keystoreAlias;
			}

			/// <summary>
			/// Block modes, paddings and the purposes given to the constructor are dropped, where
			/// Android keeps them in the built spec.
			/// </summary>
			public Builder SetBlockModes (params string [] blockModes) => this;

			public Builder SetEncryptionPaddings (params string [] paddings) => this;

			public Builder SetKeySize (int keySize) { spec.KeySize = keySize; return this; }

			public Builder SetUserAuthenticationRequired (bool required) { spec.IsUserAuthenticationRequired = required; return this; }

			public KeyGenParameterSpec Build () => spec;
		}
	}
}
