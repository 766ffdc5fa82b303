// Stand-in for Android.Text.Layout (Mono.Android): text laid out in lines of a width. Lines break at
// spaces where the text, measured by its paint, gets wider than the width.
using Android.Graphics;
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/Layout", DoNotGenerateAcw = true)]
	public abstract class Layout : Java.Lang.Object
	{
		readonly List<string> lines = new ();

		protected Layout (string text, TextPaint paint, int width, Alignment align, float spacingMult, float spacingAdd)
		{
			Text = text ?? "";
			Paint = paint;
			Width = width;
			spacing = (spacingMult, spacingAdd);
			foreach (var paragraph in Text.Split ('\n')) {
				var line = "";
				// A single word wider than the width stays whole on its own line here, where
				// Android would break it.
				foreach (var word in paragraph.Split (' ')) {
					var candidate = line.Length == 0 ? word : line + " " + word;
					if (line.Length > 0 && paint.MeasureText (candidate) > width) {
						lines.Add (line);
						line = word;
					} else
						line = candidate;
				}
				lines.Add (line);
			}
		}

		readonly (float mult, float add) spacing;

		public string Text { get; }

		public TextPaint Paint { get; }

		public int Width { get; }

		public int LineCount => lines.Count;

		float LineHeight => (Paint.Descent () - Paint.Ascent ()) * spacing.mult + spacing.add;

		public int Height => (int) System.Math.Ceiling (LineHeight * lines.Count);

		public int GetLineTop (int line) => (int) (LineHeight * line);

		public int GetLineBottom (int line) => (int) (LineHeight * (line + 1));

		public int GetLineBaseline (int line) => GetLineBottom (line) - (int) Paint.Descent ();

		public float GetLineWidth (int line) => Paint.MeasureText (lines [line]);

		/// <summary>
		/// Draws nothing, unlike Android, which paints the lines on the canvas.
		/// </summary>
		public void Draw (Canvas c) { }

		[Register ("android/text/Layout$Alignment", DoNotGenerateAcw = true)]
		public sealed class Alignment : Java.Lang.Object
		{
			Alignment (string name) { Name = name; }

			public string Name { get; }

			public static Alignment AlignNormal { get; } = new Alignment ("ALIGN_NORMAL");
			public static Alignment AlignOpposite { get; } = new Alignment ("ALIGN_OPPOSITE");
			public static Alignment AlignCenter { get; } = new Alignment ("ALIGN_CENTER");
		}
	}
}
