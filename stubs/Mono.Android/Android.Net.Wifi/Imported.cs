// Part of the Mono.Android stand-in: the namespace Android.Net.Wifi, which the app imports and uses nothing of.
namespace Android.Net.Wifi
{
	internal static class Imported { }
}
