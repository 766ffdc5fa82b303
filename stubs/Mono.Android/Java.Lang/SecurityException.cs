// Stand-in for Java.Lang.SecurityException (Mono.Android).
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// This class reports RuntimeException's JniPeerMembers because it has no override.
	/// </summary>
	[Register ("java/lang/SecurityException", DoNotGenerateAcw = true)]
	public class SecurityException : RuntimeException
	{
		public SecurityException () { }

		public SecurityException (string message) : base (message) { }
	}
}
