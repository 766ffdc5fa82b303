// Stand-in for Android.Text.Style.StyleSpan (Mono.Android): bold or italic characters.
using Android.Graphics;
using Android.Runtime;

namespace Android.Text.Style
{
	[Register ("android/text/style/StyleSpan", DoNotGenerateAcw = true)]
	public class StyleSpan : MetricAffectingSpan
	{
		public StyleSpan (TypefaceStyle style)
		{
			Style = style;
		}

		public TypefaceStyle Style { get; }
	}
}
