// Part of the MvvmCross stand-in: namespaces that the app imports and uses nothing of.
namespace MvvmCross.WeakSubscription
{
}

namespace MvvmCross.Navigation.EventArguments
{
}

namespace MvvmCross.Ioc
{
}

namespace MvvmCross.Binding.Converters
{
}

namespace MvvmCross.Binding.Attributes
{
}

namespace MvvmCross.Plugin.Visibility
{
}
