// Stand-in for Android.Views.InflateException (Mono.Android): a layout could not be inflated.
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/InflateException", DoNotGenerateAcw = true)]
	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message) { }

		public InflateException (string message, System.Exception inner) : base (message + ": " + inner.Message) { }
	}
}
