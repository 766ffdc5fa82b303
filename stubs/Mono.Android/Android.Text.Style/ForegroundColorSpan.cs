// Stand-in for Android.Text.Style.ForegroundColorSpan (Mono.Android): characters in a color.
using Android.Graphics;
using Android.Runtime;

namespace Android.Text.Style
{
	[Register ("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
	public class ForegroundColorSpan : CharacterStyle
	{
		public ForegroundColorSpan (Color color)
		{
			ForegroundColor = color.ToArgb ();
		}

		public ForegroundColorSpan (int color)
		{
			ForegroundColor = color;
		}

		public int ForegroundColor { get; }

		public override void UpdateDrawState (TextPaint tp) => tp.Color = new Color (ForegroundColor);
	}
}
