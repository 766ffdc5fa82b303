// Stand-in for Java.Lang.IllegalStateException (Mono.Android).
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// With no JniPeerMembers override, this class reports RuntimeException's members.
	/// </summary>
	[Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException () { }

		public IllegalStateException (string message) : base (message) { }

		public IllegalStateException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
