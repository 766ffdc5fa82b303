// Stand-in for Android.OS.Looper (Mono.Android): the app's main thread. The stand-in has no message
// loop of its own: what is handed to the main looper runs on the calling thread (see Handler).
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Looper", DoNotGenerateAcw = true)]
	public sealed class Looper : Java.Lang.Object
	{
		Looper () { }

		public static Looper MainLooper { get; } = new Looper ();

		public static Looper MyLooper () => MainLooper;

		public static void Prepare () { }

		public Java.Lang.Thread Thread => Java.Lang.Thread.CurrentThread ();

		public bool IsCurrentThread => true;
	}
}
