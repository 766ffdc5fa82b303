// Part of the Mono.Android stand-in: the namespace Android.Views.Accessibility, which the app imports and uses nothing of.
namespace Android.Views.Accessibility
{
	internal static class Imported { }
}
