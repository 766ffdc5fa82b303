// Stand-in for Android.Graphics.Bitmap (Mono.Android): an image of a size and config. A bitmap made
// from encoded bytes (BitmapFactory) keeps them and its size from the PNG, GIF or JPEG header, and
// writes them back on Compress; a new bitmap keeps its pixels, all transparent, as nothing draws.
using Android.Runtime;
using Java.Interop;

namespace Android.Graphics
{
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/graphics/Bitmap", typeof (Bitmap));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal Bitmap (int width, int height, Config config, byte [] encoded)
		{
			Width = width;
			Height = height;
			BitmapConfig = config;
			Encoded = encoded;
			pixels = new int [Math.Max (0, width) * Math.Max (0, height)];
		}

		int [] pixels = Array.Empty<int> ();

		internal byte [] Encoded { get; }

		public int Width { get; }

		public int Height { get; }

		public Config BitmapConfig { get; }

		public bool IsRecycled { get; private set; }

		/// <summary>
		/// Counts four bytes a pixel whatever the config, unlike Android, where RGB_565 takes two
		/// and ALPHA_8 one.
		/// </summary>
		public int ByteCount => Width * Height * 4;

		public bool HasAlpha => BitmapConfig != Config.Rgb565;

		public static Bitmap CreateBitmap (int width, int height, Config config) => new Bitmap (width, height, config, null);

		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height) => new Bitmap (width, height, source.BitmapConfig, null);

		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) =>
			new Bitmap ((int) (width * (m?.ScaleX ?? 1)), (int) (height * (m?.ScaleY ?? 1)), source.BitmapConfig, null);

		/// <summary>
		/// Keeps the source's encoded bytes, so Compress writes the image at its unscaled size.
		/// </summary>
		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap (dstWidth, dstHeight, src.BitmapConfig, src.Encoded);

		public Bitmap Copy (Config config, bool isMutable) => new Bitmap (Width, Height, config, Encoded);

		public int GetPixel (int x, int y) => pixels [y * Width + x];

		public void SetPixel (int x, int y, int color) => pixels [y * Width + x] = color;

		public void SetPixels (int [] pixels, int offset, int stride, int x, int y, int width, int height)
		{
			for (int row = 0; row < height; row++)
				Array.Copy (pixels, offset + row * stride, this.pixels, (y + row) * Width + x, width);
		}

		public void GetPixels (int [] pixels, int offset, int stride, int x, int y, int width, int height)
		{
			for (int row = 0; row < height; row++)
				Array.Copy (this.pixels, (y + row) * Width + x, pixels, offset + row * stride, width);
		}

		/// <summary>Writes the image: the bytes it was decoded from, where it has them.</summary>
		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			// Format and quality are ignored: a decoded bitmap writes back its source bytes, and
			// one made by CreateBitmap gives false, unlike Android, which encodes the pixels.
			if (Encoded == null)
				return false;
			stream.Write (Encoded, 0, Encoded.Length);
			return true;
		}

		public Task<bool> CompressAsync (CompressFormat format, int quality, Stream stream) => Task.FromResult (Compress (format, quality, stream));

		public void Recycle () => IsRecycled = true;

		[Register ("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
		public sealed class Config : Java.Lang.Object
		{
			Config (string name) { Name = name; }

			public string Name { get; }

			public static Config Argb8888 { get; } = new Config ("ARGB_8888");

			public static Config Rgb565 { get; } = new Config ("RGB_565");

			public static Config Alpha8 { get; } = new Config ("ALPHA_8");

			public override string ToString () => Name;
		}

		[Register ("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw = true)]
		public sealed class CompressFormat : Java.Lang.Object
		{
			CompressFormat (string name) { Name = name; }

			public string Name { get; }

			public static CompressFormat Png { get; } = new CompressFormat ("PNG");

			public static CompressFormat Jpeg { get; } = new CompressFormat ("JPEG");

			public static CompressFormat Webp { get; } = new CompressFormat ("WEBP");

			public override string ToString () => Name;
		}
	}
}
