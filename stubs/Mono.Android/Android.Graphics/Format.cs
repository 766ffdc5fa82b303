// Stand-in for Android.Graphics.Format (Mono.Android): the pixel formats of android.graphics.PixelFormat
// that a surface reports.
namespace Android.Graphics
{
	public enum Format
	{
		Unknown = 0,
		Rgba8888 = 1,
		Rgbx8888 = 2,
		Rgb888 = 3,
		Rgb565 = 4,
		Translucent = -3,
		Transparent = -2,
		Opaque = -1,
	}
}
