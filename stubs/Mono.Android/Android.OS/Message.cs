// Stand-in for Android.OS.Message (Mono.Android).
using Android.Runtime;

namespace Android.OS
{
	/// <summary>
	/// Lacks Arg1, Arg2, Obtain.
	/// </summary>
	[Register ("android/os/Message", DoNotGenerateAcw = true)]
	public sealed class Message : Java.Lang.Object
	{
		public int What { get; set; }

		public Java.Lang.Object Obj { get; set; }
	}
}
