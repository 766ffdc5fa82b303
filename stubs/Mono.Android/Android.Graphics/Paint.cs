// Stand-in for Android.Graphics.Paint (Mono.Android): how to draw, kept as set; text is measured at
// roughly half an em per character, as nothing draws.
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public class Paint : Java.Lang.Object
	{
		public Paint () { }

		public Paint (PaintFlags flags) { Flags = flags; }

		/// <summary>
		/// Copies only color, text size, stroke width and flags, unlike Android, which copies every
		/// setting.
		/// </summary>
		public Paint (Paint paint)
		{
			Color = paint.Color;
			TextSize = paint.TextSize;
			StrokeWidth = paint.StrokeWidth;
			Flags = paint.Flags;
		}

		public PaintFlags Flags { get; set; }

		public Color Color { get; set; } = Color.Black;

		public int Alpha { get; set; } = 255;

		public float TextSize { get; set; } = 12f;

		public float StrokeWidth { get; set; }

		/// <summary>
		/// Kept apart from Flags, unlike Android, where it sets and reads the AntiAlias flag.
		/// </summary>
		public bool AntiAlias { get; set; }

		public Typeface Typeface { get; private set; }

		public Typeface SetTypeface (Typeface typeface) => Typeface = typeface;

		public Style GetStyle () => style;

		Style style = Style.Fill;

		public void SetStyle (Style style) => this.style = style;

		public Align TextAlign { get; set; } = Align.Left;

		public Cap StrokeCap { get; set; } = Cap.Butt;

		public Join StrokeJoin { get; set; } = Join.Miter;

		public Shader Shader { get; private set; }

		public Shader SetShader (Shader shader) => Shader = shader;

		public PathEffect PathEffect { get; private set; }

		public PathEffect SetPathEffect (PathEffect effect) => PathEffect = effect;

		public Xfermode Xfermode { get; private set; }

		public Xfermode SetXfermode (Xfermode xfermode) => Xfermode = xfermode;

		public void SetShadowLayer (float radius, float dx, float dy, Color shadowColor) { }

		public void SetARGB (int a, int r, int g, int b) => Color = Color.Argb (a, r, g, b);

		public float MeasureText (string text) => (text?.Length ?? 0) * TextSize * 0.5f;

		public void GetTextBounds (string text, int start, int end, Rect bounds) => bounds.Set (0, (int) -TextSize, (int) MeasureText (text.Substring (start, end - start)), 0);

		public float Ascent () => -TextSize * 0.8f;

		public float Descent () => TextSize * 0.2f;

		public enum Style
		{
			Fill = 0,
			Stroke = 1,
			FillAndStroke = 2,
		}

		public enum Align
		{
			Left = 0,
			Center = 1,
			Right = 2,
		}

		public enum Cap
		{
			Butt = 0,
			Round = 1,
			Square = 2,
		}

		public enum Join
		{
			Miter = 0,
			Round = 1,
			Bevel = 2,
		}
	}
}
