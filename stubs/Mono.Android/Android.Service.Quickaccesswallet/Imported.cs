// Part of the Mono.Android stand-in: the namespace Android.Service.Quickaccesswallet, which the app imports and uses nothing of.
namespace Android.Service.Quickaccesswallet
{
	internal static class Imported { }
}
