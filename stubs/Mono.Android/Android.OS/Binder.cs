// Stand-in for Android.OS.Binder (Mono.Android): a plain binder token.
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Binder", DoNotGenerateAcw = true)]
	public class Binder : Java.Lang.Object, IBinder
	{
		public Binder () { }
	}
}
