// Stand-in for Android.Text.SpannableString (Mono.Android): text whose spans are set as it goes.
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/SpannableString", DoNotGenerateAcw = true)]
	public class SpannableString : SpannedString, ISpannable
	{
		public SpannableString (Java.Lang.ICharSequence source) : base (source) { }

		public SpannableString (string source) : base (source) { }

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			// Android also checks that Paragraph spans sit on line breaks; this stub does not.
			if (start < 0 || end > text.Length || start > end)
				throw new Java.Lang.IndexOutOfBoundsException ($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
			RemoveSpan (what);
			spans.Add ((what, start, end, flags));
		}

		public void RemoveSpan (Java.Lang.Object what) => spans.RemoveAll (s => s.what == what);

		public static SpannableString ValueOf (Java.Lang.ICharSequence source) => source as SpannableString ?? new SpannableString (source);
	}
}
