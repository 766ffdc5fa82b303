// Part of the MvvmCross Android stand-in: hands the view model that navigation made to the activity or
// fragment that the presenter starts for it (by a key in the intent's extras or the fragment's
// arguments), and finds the view model a view stands for when none was handed over: one loaded for
// the view's ViewModel property type.
using System.Collections.Concurrent;
using Android.OS;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views
{
    public static class MvxViewModelHandoff
    {
        public const string ExtraKey = "MvxLaunchData";

        static readonly ConcurrentDictionary<string, IMvxViewModel> pending = new();

        public static string Put(IMvxViewModel viewModel)
        {
            var key = Guid.NewGuid().ToString("N");
            pending[key] = viewModel;
            return key;
        }

        public static IMvxViewModel Take(Bundle extras)
        {
            var key = extras?.GetString(ExtraKey);
            return key != null && pending.TryRemove(key, out var viewModel) ? viewModel : null;
        }

        /// <summary>The view model type that a view class stands for: the type of its most derived ViewModel property.</summary>
        public static Type ViewModelTypeOf(Type viewType)
        {
            for (var type = viewType; type != null; type = type.BaseType)
            {
                var property = type.GetProperty("ViewModel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
                if (property != null && typeof(IMvxViewModel).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(IMvxViewModel))
                    return property.PropertyType;
            }
            return null;
        }

        internal static IMvxViewModel LoadFor(Type viewType, Bundle extras)
        {
            var viewModel = Take(extras);
            if (viewModel != null)
                return viewModel;
            var type = ViewModelTypeOf(viewType);
            if (type == null || type.IsInterface || type.IsAbstract || !Mvx.IoCProvider.CanResolve(typeof(IMvxViewModelLoader)))
                return null;
            return Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(type);
        }
    }
}
