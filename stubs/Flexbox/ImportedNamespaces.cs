// Part of the Flexbox stand-in: namespaces that the app imports and uses nothing of.
namespace Google.Android.Flexbox
{
	internal static class Imported { }
}

namespace Xamarin.Cjrv.FlexboxLayoutBinding
{
	internal static class Imported { }
}
