// Stand-in for Android.Webkit.WebResourceError (Mono.Android).
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebResourceError", DoNotGenerateAcw = true)]
	public abstract class WebResourceError : Java.Lang.Object
	{
		public abstract ClientError ErrorCode { get; }

		public abstract Java.Lang.ICharSequence DescriptionFormatted { get; }

		public string Description => DescriptionFormatted?.ToString ();
	}
}
