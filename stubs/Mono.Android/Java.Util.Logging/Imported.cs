// Part of the Mono.Android stand-in: the namespace Java.Util.Logging, which the app imports and uses nothing of.
namespace Java.Util.Logging
{
	internal static class Imported { }
}
