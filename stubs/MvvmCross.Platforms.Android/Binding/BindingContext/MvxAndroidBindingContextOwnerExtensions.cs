// Stand-in for MvvmCross's BindingInflate extensions: a view inflates a layout through its own
// Android binding context.
using Android.Views;
using MvvmCross.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    public static class MvxAndroidBindingContextOwnerExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup) => owner.AndroidBindingContext().BindingInflate(resourceId, viewGroup);

        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot) => owner.AndroidBindingContext().BindingInflate(resourceId, viewGroup, attachToRoot);

        static IMvxAndroidBindingContext AndroidBindingContext(this IMvxBindingContextOwner owner) =>
            owner.BindingContext as IMvxAndroidBindingContext ?? throw new InvalidOperationException($"{owner.GetType().Name} has no Android binding context");
    }
}
