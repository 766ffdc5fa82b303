// Part of the MvvmCross Android stand-in: namespaces that the app imports and uses nothing of.
namespace MvvmCross.DroidX.RecyclerView.Model
{
}

namespace MvvmCross.Platforms.Android.Converters
{
}

namespace MvvmCross.Platforms.Android.Views.Base
{
}

namespace MvvmCross.Platforms.Android.Attributes
{
}

namespace MvvmCross.Platforms.Android.Base
{
}
