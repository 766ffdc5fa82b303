// Stand-in for Android.Content.ActivityNotFoundException (Mono.Android): no activity handles the intent.
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
	public class ActivityNotFoundException : Java.Lang.RuntimeException
	{
		public ActivityNotFoundException () { }

		public ActivityNotFoundException (string message) : base (message) { }
	}
}
