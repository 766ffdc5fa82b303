// Part of the MvvmCross Android stand-in: namespaces that the app imports and uses nothing of.
namespace MvvmCross.DroidX.RecyclerView.Model
{
    internal static class Imported { }
}

namespace MvvmCross.Platforms.Android.Converters
{
    internal static class Imported { }
}

namespace MvvmCross.Platforms.Android.Views.Base
{
    internal static class Imported { }
}

namespace MvvmCross.Platforms.Android.Attributes
{
    internal static class Imported { }
}

namespace MvvmCross.Platforms.Android.Base
{
    internal static class Imported { }
}
