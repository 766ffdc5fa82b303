// Part of the AndroidX stand-in: namespaces that the app imports and uses nothing of.
namespace AndroidX.Biometric
{
	internal static class Imported { }
}

namespace AndroidX.PercentLayout.Widget
{
	internal static class Imported { }
}

namespace AndroidX.AppCompat.Content.Res
{
	internal static class Imported { }
}
