// Part of the Mono.Android stand-in: the namespace Android.Graphics.Pdf, which the app imports and uses nothing of.
namespace Android.Graphics.Pdf
{
	internal static class Imported { }
}
