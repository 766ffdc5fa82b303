// Stand-in for Android.Text.Style.TextAppearanceSpan (Mono.Android): characters in a text style resource.
using Android.Content;
using Android.Runtime;

namespace Android.Text.Style
{
	[Register ("android/text/style/TextAppearanceSpan", DoNotGenerateAcw = true)]
	public class TextAppearanceSpan : MetricAffectingSpan
	{
		public TextAppearanceSpan (Context context, int appearance)
		{
			Appearance = appearance;
		}

		public int Appearance { get; }
	}
}
