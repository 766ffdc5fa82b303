// Stand-in for Android.Media.ExifInterface (Mono.Android): reads the EXIF tags of a JPEG file's first
// image directory (integers and text).
using Android.Runtime;

namespace Android.Media
{
	[Register ("android/media/ExifInterface", DoNotGenerateAcw = true)]
	public class ExifInterface : Java.Lang.Object
	{
		public const string TagOrientation = "Orientation";
		public const string TagImageWidth = "ImageWidth";
		public const string TagImageLength = "ImageLength";
		public const string TagMake = "Make";
		public const string TagModel = "Model";
		public const string TagDatetime = "DateTime";

		/// <summary>
		/// Only these six tags of the first directory are read; GetAttribute gives null for every
		/// other tag, which Android would read.
		/// </summary>
		static readonly Dictionary<int, string> names = new () {
			[0x0100] = TagImageWidth, [0x0101] = TagImageLength, [0x010F] = TagMake, [0x0110] = TagModel, [0x0112] = TagOrientation, [0x0132] = TagDatetime,
		};

		readonly Dictionary<string, string> tags = new ();

		public ExifInterface (string filename) : this (File.OpenRead (filename), true) { }

		public ExifInterface (Stream inputStream) : this (inputStream, false) { }

		ExifInterface (Stream stream, bool dispose)
		{
			try {
				using var copy = new MemoryStream ();
				stream.CopyTo (copy);
				Read (copy.ToArray ());
			} finally {
				if (dispose)
					stream.Dispose ();
			}
		}

		void Read (byte [] b)
		{
			if (b.Length < 4 || b [0] != 0xFF || b [1] != 0xD8)
				return;
			int i = 2;
			while (i + 4 <= b.Length && b [i] == 0xFF) {
				int marker = b [i + 1], length = (b [i + 2] << 8) | b [i + 3];
				if (marker == 0xE1 && i + 10 <= b.Length && b [i + 4] == 'E' && b [i + 5] == 'x' && b [i + 6] == 'i' && b [i + 7] == 'f') {
					ReadTiff (b, i + 10);
					return;
				}
				i += 2 + length;
			}
		}

		void ReadTiff (byte [] b, int tiff)
		{
			bool little = b [tiff] == 'I';
			int U16 (int at) => little ? b [at] | (b [at + 1] << 8) : (b [at] << 8) | b [at + 1];
			int U32 (int at) => little ? U16 (at) | (U16 (at + 2) << 16) : (U16 (at) << 16) | U16 (at + 2);
			int ifd = tiff + U32 (tiff + 4);
			int count = U16 (ifd);
			for (int e = 0; e < count; e++) {
				int entry = ifd + 2 + e * 12;
				if (entry + 12 > b.Length)
					break;
				if (!names.TryGetValue (U16 (entry), out var name))
					continue;
				int type = U16 (entry + 2), n = U32 (entry + 4);
				// Tags of any type but 2, 3 or 4 are stored as null, where Android gives rationals
				// and other types as text.
				tags [name] = type switch {
					3 => U16 (entry + 8).ToString (),
					4 => U32 (entry + 8).ToString (),
					2 => System.Text.Encoding.ASCII.GetString (b, n <= 4 ? entry + 8 : tiff + U32 (entry + 8), Math.Max (0, n - 1)),
					_ => null,
				};
			}
		}

		public string GetAttribute (string tag) => tags.TryGetValue (tag, out var v) ? v : null;

		public int GetAttributeInt (string tag, int defaultValue) => int.TryParse (GetAttribute (tag), out var v) ? v : defaultValue;
	}
}
