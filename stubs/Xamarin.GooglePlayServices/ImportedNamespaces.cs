// Part of the Google Play services stand-in: namespaces that the app imports and uses nothing of.
namespace Android.Gms.Common
{
	internal static class Imported { }
}

namespace Android.Gms.Tasks
{
	internal static class Imported { }
}
