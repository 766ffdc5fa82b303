// Part of the Mono.Android stand-in: the namespace Android.Speech, which the app imports and uses nothing of.
namespace Android.Speech
{
	internal static class Imported { }
}
