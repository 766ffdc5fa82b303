// Stand-in for MvvmCross's IMvxAndroidView: an Android view (activity or fragment) with a view model
// and a binding context.
using MvvmCross.Binding.BindingContext;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Android.Views
{
    public interface IMvxAndroidView : IMvxView, IMvxBindingContextOwner
    {
    }
}
