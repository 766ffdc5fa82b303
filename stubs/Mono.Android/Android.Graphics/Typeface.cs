// Stand-in for Android.Graphics.Typeface (Mono.Android): a font by family or asset name and style.
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public class Typeface : Java.Lang.Object
	{
		Typeface (string family, TypefaceStyle style)
		{
			Family = family;
			Style = style;
		}

		public string Family { get; }

		public TypefaceStyle Style { get; }

		public bool IsBold => (Style & TypefaceStyle.Bold) != 0;

		public bool IsItalic => (Style & TypefaceStyle.Italic) != 0;

		public static Typeface Default { get; } = new Typeface ("sans-serif", TypefaceStyle.Normal);

		public static Typeface DefaultBold { get; } = new Typeface ("sans-serif", TypefaceStyle.Bold);

		public static Typeface SansSerif { get; } = Default;

		public static Typeface Monospace { get; } = new Typeface ("monospace", TypefaceStyle.Normal);

		public static Typeface Create (string familyName, TypefaceStyle style) => new Typeface (familyName, style);

		public static Typeface Create (Typeface family, TypefaceStyle style) => new Typeface (family?.Family ?? Default.Family, style);

		/// <summary>
		/// No font is read here or in CreateFromFile: the path becomes the family, whereas
		/// Mono.Android loads the font and throws if it is missing.
		/// </summary>
		public static Typeface CreateFromAsset (AssetManager mgr, string path) => new Typeface (path, TypefaceStyle.Normal);

		public static Typeface CreateFromFile (string path) => new Typeface (path, TypefaceStyle.Normal);
	}
}
