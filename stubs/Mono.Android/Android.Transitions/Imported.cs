// Part of the Mono.Android stand-in: the namespace Android.Transitions, which the app imports and uses nothing of.
namespace Android.Transitions
{
	internal static class Imported { }
}
