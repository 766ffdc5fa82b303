// Stand-in for Android.Text.Method.LinkMovementMethod (Mono.Android): links in the text can be tapped.
using Android.Runtime;

namespace Android.Text.Method
{
	[Register ("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		static readonly LinkMovementMethod instance = new ();

		public static IMovementMethod Instance => instance;

		public static IMovementMethod GetInstance () => instance;
	}
}
