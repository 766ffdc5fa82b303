// Part of the Mono.Android stand-in: the namespace Android.Graphics.Fonts, which the app imports and uses nothing of.
namespace Android.Graphics.Fonts
{
	internal static class Imported { }
}
