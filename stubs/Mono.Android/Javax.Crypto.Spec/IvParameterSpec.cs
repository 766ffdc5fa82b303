// Stand-in for Javax.Crypto.Spec.IvParameterSpec (Mono.Android): an initialization vector.
using Android.Runtime;

namespace Javax.Crypto.Spec
{
	[Register ("javax/crypto/spec/IvParameterSpec", DoNotGenerateAcw = true)]
	public class IvParameterSpec : Java.Lang.Object, Java.Security.Spec.IAlgorithmParameterSpec
	{
		readonly byte [] iv;

		public IvParameterSpec (byte [] iv)
		{
			this.iv = (byte []) iv.Clone ();
		}

		public byte [] GetIV () => (byte []) iv.Clone ();
	}
}
