// Stand-in for Javax.Crypto.IllegalBlockSizeException (Mono.Android).
using Android.Runtime;

namespace Javax.Crypto
{
	[Register ("javax/crypto/IllegalBlockSizeException", DoNotGenerateAcw = true)]
	public class IllegalBlockSizeException : Java.Security.GeneralSecurityException
	{
		public IllegalBlockSizeException () { }

		public IllegalBlockSizeException (string message) : base (message) { }
	}
}
