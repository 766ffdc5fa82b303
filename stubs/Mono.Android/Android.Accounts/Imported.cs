// Part of the Mono.Android stand-in: the namespace Android.Accounts, which the app imports and uses nothing of.
namespace Android.Accounts
{
	internal static class Imported { }
}
