// Stand-in for Android.Text.InputFilterLengthFilter (Mono.Android): keeps text to a maximum length.
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/InputFilter$LengthFilter", DoNotGenerateAcw = true)]
	public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
	{
		public InputFilterLengthFilter (int max)
		{
			Max = max;
		}

		public int Max { get; }

		public Java.Lang.ICharSequence FilterFormatted (Java.Lang.ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
		{
			int keep = Max - (dest.Length () - (dend - dstart));
			if (keep <= 0)
				return new Java.Lang.String ("");
			if (keep >= end - start)
				return null;
			// A cut here may split a surrogate pair; Android first steps back off a high
			// surrogate.
			return source.SubSequenceFormatted (start, start + keep);
		}
	}
}
