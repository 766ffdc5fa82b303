// Stand-in for Android.Text.Style.BackgroundColorSpan (Mono.Android): characters on a color.
using Android.Graphics;
using Android.Runtime;

namespace Android.Text.Style
{
	[Register ("android/text/style/BackgroundColorSpan", DoNotGenerateAcw = true)]
	public class BackgroundColorSpan : CharacterStyle
	{
		public BackgroundColorSpan (Color color)
		{
			BackgroundColor = color.ToArgb ();
		}

		public int BackgroundColor { get; }
	}
}
