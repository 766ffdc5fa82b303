// Stand-in for Android.Text.ISpanned (Mono.Android): text with markup spans.
using Android.Runtime;

namespace Android.Text
{
	/// <summary>
	/// Lacks NextSpanTransition of Android's Spanned.
	/// </summary>
	[Register ("android/text/Spanned", "", "Android.Text.ISpannedInvoker")]
	public interface ISpanned : Java.Lang.ICharSequence
	{
		Java.Lang.Object [] GetSpans (int start, int end, Java.Lang.Class type);

		int GetSpanStart (Java.Lang.Object tag);

		int GetSpanEnd (Java.Lang.Object tag);

		SpanTypes GetSpanFlags (Java.Lang.Object tag);
	}
}
