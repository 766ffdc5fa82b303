// Stand-in for Javax.Crypto.Spec.SecretKeySpec (Mono.Android): a secret key of given bytes.
using Android.Runtime;

namespace Javax.Crypto.Spec
{
	[Register ("javax/crypto/spec/SecretKeySpec", DoNotGenerateAcw = true)]
	public class SecretKeySpec : Java.Lang.Object, ISecretKey, Java.Security.Spec.IKeySpec
	{
		readonly byte [] key;

		public SecretKeySpec (byte [] key, string algorithm)
		{
			// Unlike Java, an empty key or null algorithm passes.
			this.key = (byte []) key.Clone ();
			Algorithm = algorithm;
		}

		public string Algorithm { get; }

		public string Format => "RAW";

		public byte [] GetEncoded () => (byte []) key.Clone ();
	}
}
