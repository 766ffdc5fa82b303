// Stand-in for Javax.Crypto.Cipher (Mono.Android): the peer of javax.crypto.Cipher. AES (CBC or ECB,
// PKCS#7 padding) works through .NET with a key that holds its bytes.
using Android.Runtime;
using Java.Interop;

namespace Javax.Crypto
{
	[Register ("javax/crypto/Cipher", DoNotGenerateAcw = true)]
	public class Cipher : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("javax/crypto/Cipher", typeof (Cipher));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Cipher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		Cipher (string transformation)
		{
			Algorithm = transformation;
		}

		System.Security.Cryptography.ICryptoTransform transform;

		public string Algorithm { get; }

		public byte [] GetIV () => iv;

		byte [] iv;

		public static Cipher GetInstance (string transformation)
		{
			if (!transformation.StartsWith ("AES", StringComparison.OrdinalIgnoreCase))
				throw new Java.Security.GeneralSecurityException ($"Cannot find any provider supporting {transformation}");
			return new Cipher (transformation);
		}

		public void Init (CipherMode opmode, Java.Security.IKey key) => Init (opmode, key, null);

		public void Init (CipherMode opmode, Java.Security.IKey key, Java.Security.Spec.IAlgorithmParameterSpec @params)
		{
			// Only SecretKeySpec keys work here, while Java accepts other SecretKey
			// implementations too.
			if (key is not Javax.Crypto.Spec.SecretKeySpec secret)
				throw new Java.Security.InvalidKeyException ("Unsupported key");
			var aes = System.Security.Cryptography.Aes.Create ();
			// A key that is not 16, 24 or 32 bytes throws CryptographicException here, where Java
			// throws InvalidKeyException.
			aes.Key = secret.GetEncoded ();
			aes.Mode = Algorithm.Contains ("/ECB", StringComparison.OrdinalIgnoreCase) ? System.Security.Cryptography.CipherMode.ECB : System.Security.Cryptography.CipherMode.CBC;
			aes.Padding = Algorithm.Contains ("NoPadding", StringComparison.OrdinalIgnoreCase) ? System.Security.Cryptography.PaddingMode.None : System.Security.Cryptography.PaddingMode.PKCS7;
			if (aes.Mode == System.Security.Cryptography.CipherMode.CBC) {
				iv = (@params as Javax.Crypto.Spec.IvParameterSpec)?.GetIV ();
				if (iv == null) {
					if (opmode == CipherMode.DecryptMode)
						throw new Java.Security.InvalidKeyException ("IV required when decrypting");
					aes.GenerateIV ();
					iv = aes.IV;
				}
				aes.IV = iv;
			}
			transform = opmode == CipherMode.EncryptMode ? aes.CreateEncryptor () : aes.CreateDecryptor ();
		}

		public byte [] DoFinal (byte [] input)
		{
			if (transform == null)
				throw new Java.Lang.IllegalStateException ("Cipher not initialized");
			try {
				return transform.TransformFinalBlock (input, 0, input.Length);
			} catch (System.Security.Cryptography.CryptographicException e) {
				// Every failure, bad padding included, becomes IllegalBlockSizeException, where
				// Java raises BadPaddingException for bad padding.
				throw new IllegalBlockSizeException (e.Message);
			}
		}
	}
}
