// Stand-in for Java.Lang.IndexOutOfBoundsException (Mono.Android).
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// This class reports RuntimeException's JniPeerMembers and has no handle constructor.
	/// </summary>
	[Register ("java/lang/IndexOutOfBoundsException", DoNotGenerateAcw = true)]
	public class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException () { }

		public IndexOutOfBoundsException (string message) : base (message) { }
	}
}
