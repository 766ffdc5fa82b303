// Stand-in for Java.Security.GeneralSecurityException (Mono.Android).
using Android.Runtime;

namespace Java.Security
{
	/// <summary>
	/// This class reports Java.Lang.Exception's JniPeerMembers because it has no override.
	/// </summary>
	[Register ("java/security/GeneralSecurityException", DoNotGenerateAcw = true)]
	public class GeneralSecurityException : Java.Lang.Exception
	{
		public GeneralSecurityException () { }

		public GeneralSecurityException (string message) : base (message) { }
	}
}
