// Part of the Balloon stand-in: namespaces that the app imports and uses nothing of.
namespace Com.Skydoves.Balloon.Animations
{
	internal static class Imported { }
}

namespace Xamarin.Cjrvdev.Skydoves.Balloon
{
	internal static class Imported { }
}
