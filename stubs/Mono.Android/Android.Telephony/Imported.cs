// Part of the Mono.Android stand-in: the namespace Android.Telephony, which the app imports and uses nothing of.
namespace Android.Telephony
{
	internal static class Imported { }
}
