// Part of the Material Components stand-in: namespaces that the app imports and uses nothing of.
namespace Google.Android.Material.Tabs
{
}

namespace Google.Android.Material.BottomSheet
{
}

namespace Google.Android.Material.Dialog
{
}

namespace Google.Android.Material.Button
{
}

namespace Google.Android.Material.Card
{
}

namespace Google.Android.Material.CheckBox
{
}

namespace Google.Android.Material.Chip
{
}

namespace Google.Android.Material.ProgressIndicator
{
}

namespace Google.Android.Material.TextView
{
}

namespace Com.Google.Android.Material.AppBar
{
}
