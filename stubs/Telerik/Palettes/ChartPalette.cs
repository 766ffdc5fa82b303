// Stand-in for Telerik's ChartPalette (com.telerik.widget.palettes): fill and stroke colors per series
// family and index; a clone can be changed without touching the original.
using Android.Runtime;

namespace Com.Telerik.Widget.Palettes
{
	[Register ("com/telerik/widget/palettes/ChartPalette", DoNotGenerateAcw = true)]
	public class ChartPalette : Java.Lang.Object
	{
		static readonly int [] defaults = { unchecked ((int) 0xFF1F77B4), unchecked ((int) 0xFFFF7F0E), unchecked ((int) 0xFF2CA02C), unchecked ((int) 0xFFD62728), unchecked ((int) 0xFF9467BD), unchecked ((int) 0xFF8C564B) };

		readonly Dictionary<(string family, int index), PaletteEntry> entries = new ();

		public static ChartPalette Default () => new ChartPalette ();

		public PaletteEntry GetEntry (string family, int index)
		{
			if (!entries.TryGetValue ((family, index), out var entry))
				entries [(family, index)] = entry = new PaletteEntry (defaults [index % defaults.Length], defaults [index % defaults.Length]);
			return entry;
		}

		public PaletteEntry GetEntry (string family) => GetEntry (family, 0);

		public PaletteEntry GetEntry (int index) => GetEntry ("", index);

		public ChartPalette ClonePalette ()
		{
			var clone = new ChartPalette ();
			foreach (var e in entries)
				clone.entries [e.Key] = new PaletteEntry (e.Value.Fill, e.Value.Stroke);
			return clone;
		}
	}

	[Register ("com/telerik/widget/palettes/PaletteEntry", DoNotGenerateAcw = true)]
	public class PaletteEntry : Java.Lang.Object
	{
		public PaletteEntry (int fill, int stroke)
		{
			Fill = fill;
			Stroke = stroke;
		}

		public int Fill { get; set; }

		public int Stroke { get; set; }

		public float StrokeWidth { get; set; }
	}
}
