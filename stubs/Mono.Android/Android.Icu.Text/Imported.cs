// Part of the Mono.Android stand-in: the namespace Android.Icu.Text, which the app imports and uses nothing of.
namespace Android.Icu.Text
{
	internal static class Imported { }
}
