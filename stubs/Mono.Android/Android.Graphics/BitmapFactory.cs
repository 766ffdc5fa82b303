// Stand-in for Android.Graphics.BitmapFactory (Mono.Android): a bitmap from encoded bytes, sized from
// the PNG, GIF or JPEG header; bytes that are no image give null, as on Android.
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
	public class BitmapFactory : Java.Lang.Object
	{
		public static Bitmap DecodeByteArray (byte [] data, int offset, int length) => DecodeByteArray (data, offset, length, null);

		public static Bitmap DecodeByteArray (byte [] data, int offset, int length, Options opts)
		{
			if (data == null)
				return null;
			var bytes = new byte [length];
			Array.Copy (data, offset, bytes, 0, length);
			var size = SizeOf (bytes);
			if (size == null)
				return null;
			if (opts != null) {
				opts.OutWidth = size.Value.width;
				opts.OutHeight = size.Value.height;
				if (opts.InJustDecodeBounds)
					return null;
			}
			// InSampleSize is ignored; Android divides the size by it.
			return new Bitmap (size.Value.width, size.Value.height, opts?.InPreferredConfig ?? Bitmap.Config.Argb8888, bytes);
		}

		public static Bitmap DecodeStream (Stream stream)
		{
			if (stream == null)
				return null;
			using var copy = new MemoryStream ();
			stream.CopyTo (copy);
			var bytes = copy.ToArray ();
			return DecodeByteArray (bytes, 0, bytes.Length);
		}

		public static Bitmap DecodeFile (string pathName) => File.Exists (pathName) ? DecodeStream (File.OpenRead (pathName)) : null;

		public static Bitmap DecodeResource (Resources res, int id) => DecodeResource (res, id, null);

		public static Bitmap DecodeResource (Resources res, int id, Options opts)
		{
			var name = res.GetResourceEntryName (id);
			var path = ResourceTable.File ("drawable", name) ?? ResourceTable.File ("mipmap", name);
			// opts is not passed on, so it is ignored, unlike Android.
			return path == null ? null : DecodeFile (path);
		}

		/// <summary>
		/// Only PNG, GIF and JPEG headers are read, so WebP or BMP bytes give null, which Android
		/// decodes.
		/// </summary>
		static (int width, int height)? SizeOf (byte [] b)
		{
			if (b.Length >= 24 && b [0] == 0x89 && b [1] == 'P' && b [2] == 'N' && b [3] == 'G')
				return ((b [16] << 24) | (b [17] << 16) | (b [18] << 8) | b [19], (b [20] << 24) | (b [21] << 16) | (b [22] << 8) | b [23]);
			if (b.Length >= 10 && b [0] == 'G' && b [1] == 'I' && b [2] == 'F')
				return (b [6] | (b [7] << 8), b [8] | (b [9] << 8));
			if (b.Length >= 4 && b [0] == 0xFF && b [1] == 0xD8) {
				int i = 2;
				while (i + 9 < b.Length && b [i] == 0xFF) {
					int marker = b [i + 1];
					int length = (b [i + 2] << 8) | b [i + 3];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
						return ((b [i + 7] << 8) | b [i + 8], (b [i + 5] << 8) | b [i + 6]);
					i += 2 + length;
				}
			}
			return null;
		}

		[Register ("android/graphics/BitmapFactory$Options", DoNotGenerateAcw = true)]
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }

			public int InSampleSize { get; set; }

			public int OutWidth { get; set; }

			public int OutHeight { get; set; }

			public Bitmap.Config InPreferredConfig { get; set; }
		}
	}
}
