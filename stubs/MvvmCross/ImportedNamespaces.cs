// Part of the MvvmCross stand-in: namespaces that the app imports and uses nothing of.
namespace MvvmCross.WeakSubscription
{
    internal static class Imported { }
}

namespace MvvmCross.Navigation.EventArguments
{
    internal static class Imported { }
}

namespace MvvmCross.Binding.Converters
{
    internal static class Imported { }
}

namespace MvvmCross.Binding.Attributes
{
    internal static class Imported { }
}

namespace MvvmCross.Plugin.Visibility
{
    internal static class Imported { }
}
