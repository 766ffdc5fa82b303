// Part of the Material Components stand-in: namespaces that the app imports and uses nothing of.
namespace Google.Android.Material.Tabs
{
	/// <summary>
	/// Only this empty class is declared here, whereas the real namespace holds Material's tab
	/// views, such as TabLayout.
	/// </summary>
	internal static class Imported { }
}

namespace Google.Android.Material.BottomSheet
{
	internal static class Imported { }
}

namespace Google.Android.Material.Dialog
{
	internal static class Imported { }
}

namespace Google.Android.Material.Button
{
	internal static class Imported { }
}

namespace Google.Android.Material.Card
{
	internal static class Imported { }
}

namespace Google.Android.Material.CheckBox
{
	internal static class Imported { }
}

namespace Google.Android.Material.Chip
{
	internal static class Imported { }
}

namespace Google.Android.Material.ProgressIndicator
{
	internal static class Imported { }
}

namespace Google.Android.Material.TextView
{
	internal static class Imported { }
}

namespace Com.Google.Android.Material.AppBar
{
	internal static class Imported { }
}
