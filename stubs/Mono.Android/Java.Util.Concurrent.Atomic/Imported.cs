// Part of the Mono.Android stand-in: the namespace Java.Util.Concurrent.Atomic, which the app imports and uses nothing of.
namespace Java.Util.Concurrent.Atomic
{
	internal static class Imported { }
}
