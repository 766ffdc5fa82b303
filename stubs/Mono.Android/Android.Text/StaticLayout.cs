// Stand-in for Android.Text.StaticLayout (Mono.Android): a layout of text that does not change.
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/StaticLayout", DoNotGenerateAcw = true)]
	public class StaticLayout : Layout
	{
		/// <summary>
		/// includepad is ignored, so heights never add Android's font padding.
		/// </summary>
		public StaticLayout (string source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
			: base (source, paint, width, align, spacingmult, spacingadd) { }

		public StaticLayout (string source, int bufstart, int bufend, TextPaint paint, int outerwidth, Alignment align, float spacingmult, float spacingadd, bool includepad)
			: base (source?.Substring (bufstart, bufend - bufstart), paint, outerwidth, align, spacingmult, spacingadd) { }

		public StaticLayout (Java.Lang.ICharSequence source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
			: this (source?.ToString (), paint, width, align, spacingmult, spacingadd, includepad) { }
	}
}
