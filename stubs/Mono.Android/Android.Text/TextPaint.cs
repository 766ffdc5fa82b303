// Stand-in for Android.Text.TextPaint (Mono.Android): a paint for text.
using Android.Graphics;
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/TextPaint", DoNotGenerateAcw = true)]
	public class TextPaint : Paint
	{
		public TextPaint () { }

		public TextPaint (PaintFlags flags) : base (flags) { }

		public TextPaint (Paint p) : base (p) { }

		public int LinkColor { get; set; }

		public int BgColor { get; set; }
	}
}
