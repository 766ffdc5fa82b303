// Stand-in for Android.Text.ISpannable (Mono.Android): text whose spans can be changed.
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/Spannable", "", "Android.Text.ISpannableInvoker")]
	public interface ISpannable : ISpanned
	{
		void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags);

		void RemoveSpan (Java.Lang.Object what);
	}
}
