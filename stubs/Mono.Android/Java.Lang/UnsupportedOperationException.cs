// Stand-in for Java.Lang.UnsupportedOperationException (Mono.Android).
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// This class reports RuntimeException's JniPeerMembers because it has no override.
	/// </summary>
	[Register ("java/lang/UnsupportedOperationException", DoNotGenerateAcw = true)]
	public class UnsupportedOperationException : RuntimeException
	{
		public UnsupportedOperationException () { }

		public UnsupportedOperationException (string message) : base (message) { }
	}
}
