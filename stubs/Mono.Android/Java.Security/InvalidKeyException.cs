// Stand-in for Java.Security.InvalidKeyException (Mono.Android).
using Android.Runtime;

namespace Java.Security
{
	[Register ("java/security/InvalidKeyException", DoNotGenerateAcw = true)]
	public class InvalidKeyException : GeneralSecurityException
	{
		public InvalidKeyException () { }

		public InvalidKeyException (string message) : base (message) { }
	}
}
