// Stand-in for Java.Security.KeyStoreException (Mono.Android).
using Android.Runtime;

namespace Java.Security
{
	[Register ("java/security/KeyStoreException", DoNotGenerateAcw = true)]
	public class KeyStoreException : GeneralSecurityException
	{
		public KeyStoreException (string message) : base (message) { }
	}
}
