// Stand-in for Android.Util.AndroidException (Mono.Android).
using Android.Runtime;

namespace Android.Util
{
	/// <summary>
	/// Lacks Android's constructors that take a cause.
	/// </summary>
	[Register ("android/util/AndroidException", DoNotGenerateAcw = true)]
	public class AndroidException : Java.Lang.Exception
	{
		public AndroidException () { }

		public AndroidException (string name) : base (name) { }
	}
}
