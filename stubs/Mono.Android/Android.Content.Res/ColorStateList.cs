// Stand-in for Android.Content.Res.ColorStateList (Mono.Android): a color for every state (one here).
using Android.Graphics;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
	public class ColorStateList : Java.Lang.Object
	{
		public ColorStateList (int [][] states, int [] colors)
		{
			// Ignores states and takes the last color; Android takes the color of the last empty
			// state set, else the first.
			DefaultColor = colors.Length > 0 ? colors [colors.Length - 1] : 0;
		}

		public int DefaultColor { get; }

		public static ColorStateList ValueOf (Color color) => new ColorStateList (new [] { new int [0] }, new [] { color.ToArgb () });
	}
}
