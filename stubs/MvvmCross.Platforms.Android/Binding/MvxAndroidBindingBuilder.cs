// Stand-in for MvvmCross's Android binding builder: the target bindings that Android views have
// beside their properties and events: Visible and Hidden (a bool), Visibility (a bool or a
// visibility of any kind).
using Android.Views;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platforms.Android.Binding.Target;

namespace MvvmCross.Platforms.Android.Binding
{
    public static class MvxAndroidBindingBuilder
    {
        public static void RegisterDefaults(IMvxTargetBindingFactoryRegistry registry)
        {
            registry.RegisterCustomBindingFactory<View>("Visible", view => new MvxViewVisibilityBinding(view, MvxViewVisibilityBinding.Kind.Visible));
            registry.RegisterCustomBindingFactory<View>("Hidden", view => new MvxViewVisibilityBinding(view, MvxViewVisibilityBinding.Kind.Hidden));
            registry.RegisterCustomBindingFactory<View>("Visibility", view => new MvxViewVisibilityBinding(view, MvxViewVisibilityBinding.Kind.Visibility));
        }
    }
}
