// Stand-in for MvvmCross's MvxApplication: the app's core object, which registers its services,
// loads plugins, names the first view model and creates view models through the IoC container.
using MvvmCross.IoC;
using MvvmCross.Plugin;

namespace MvvmCross.ViewModels
{
    public class MvxApplication : IMvxViewModelLocator
    {
        public virtual void LoadPlugins(IMvxPluginManager pluginManager)
        {
        }

        public virtual void Initialize()
        {
        }

        /// <summary>The concrete classes of the application's assembly.</summary>
        protected IEnumerable<Type> CreatableTypes() => GetType().Assembly.CreatableTypes();

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
            => Mvx.IoCProvider.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());

        public virtual IMvxViewModel Load(Type viewModelType)
            => (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(viewModelType);
    }
}
