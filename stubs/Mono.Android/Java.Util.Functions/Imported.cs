// Part of the Mono.Android stand-in: the namespace Java.Util.Functions, which the app imports and uses nothing of.
namespace Java.Util.Functions
{
	internal static class Imported { }
}
