// Part of the Mono.Android stand-in: the namespace Android.Systems, which the app imports and uses nothing of.
namespace Android.Systems
{
	internal static class Imported { }
}
