// Stand-in for Android.Graphics.Color (Mono.Android): an ARGB color.
using System.Globalization;

namespace Android.Graphics
{
	public struct Color
	{
		public Color (int argb) { ToArgbValue = argb; }

		public Color (byte r, byte g, byte b) : this (r, g, b, (byte) 255) { }

		public Color (byte r, byte g, byte b, byte a) { ToArgbValue = (a << 24) | (r << 16) | (g << 8) | b; }

		public Color (int r, int g, int b) : this ((byte) r, (byte) g, (byte) b) { }

		public Color (int r, int g, int b, int a) : this ((byte) r, (byte) g, (byte) b, (byte) a) { }

		readonly int ToArgbValue;

		public byte A => (byte) (ToArgbValue >> 24);

		public byte R => (byte) (ToArgbValue >> 16);

		public byte G => (byte) (ToArgbValue >> 8);

		public byte B => (byte) ToArgbValue;

		public int ToArgb () => ToArgbValue;

		public static Color Transparent => new Color (0);
		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));
		public static Color Gray => new Color (unchecked ((int) 0xFF888888));
		public static Color DarkGray => new Color (unchecked ((int) 0xFF444444));
		public static Color LightGray => new Color (unchecked ((int) 0xFFCCCCCC));
		public static Color Red => new Color (unchecked ((int) 0xFFFF0000));
		public static Color Green => new Color (unchecked ((int) 0xFF00FF00));
		public static Color Blue => new Color (unchecked ((int) 0xFF0000FF));
		public static Color Yellow => new Color (unchecked ((int) 0xFFFFFF00));

		public static Color Argb (int alpha, int red, int green, int blue) => new Color (red, green, blue, alpha);

		public static Color Rgb (int red, int green, int blue) => new Color (red, green, blue);

		public static int GetAlphaComponent (int color) => (color >> 24) & 0xFF;

		public static int GetRedComponent (int color) => (color >> 16) & 0xFF;

		public static int GetGreenComponent (int color) => (color >> 8) & 0xFF;

		public static int GetBlueComponent (int color) => color & 0xFF;

		/// <summary>#RRGGBB, #AARRGGBB, #RGB or #ARGB, or one of Android's color names.</summary>
		public static Color ParseColor (string colorString)
		{
			var s = colorString?.Trim () ?? throw new Java.Lang.IllegalArgumentException ("Unknown color");
			if (s.StartsWith ("#")) {
				var hex = s.Substring (1);
				// Three- and four-digit forms are widened by doubling each digit, so #F80 gives
				// FFFF8800, where Android's parseColor throws for them.
				if (hex.Length == 3 || hex.Length == 4)
					hex = string.Concat (hex.Select (c => new string (c, 2)));
				if (hex.Length == 6)
					hex = "FF" + hex;
				if (hex.Length == 8 && uint.TryParse (hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var argb))
					return new Color (unchecked ((int) argb));
			} else {
				// Only these names are known; Android also accepts cyan, magenta, lightgray,
				// darkgray and others, which throw here.
				switch (s.ToLowerInvariant ()) {
				case "black": return Black;
				case "white": return White;
				case "red": return Red;
				case "green": return Green;
				case "blue": return Blue;
				case "yellow": return Yellow;
				case "gray": case "grey": return Gray;
				case "transparent": return Transparent;
				}
			}
			throw new Java.Lang.IllegalArgumentException ("Unknown color");
		}

		public static implicit operator int (Color color) => color.ToArgbValue;

		public override string ToString () => $"Color [A={A}, R={R}, G={G}, B={B}]";
	}
}
