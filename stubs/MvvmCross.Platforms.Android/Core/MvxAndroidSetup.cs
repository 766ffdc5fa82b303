// Stand-in for MvvmCross's MvxAndroidSetup: the Android start-up. Beside the core's work it
// registers the Android globals and the current top activity, the Android view presenter over the
// view assemblies, and the target bindings (the Android ones, then the app's FillTargetFactories).
using System.Reflection;
using Android.Content;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Core
{
    public abstract class MvxAndroidSetup : MvxSetup, IMvxAndroidGlobals
    {
        Context applicationContext;

        public virtual void PlatformInitialize(Context applicationContext)
        {
            this.applicationContext = applicationContext;
        }

        public Context ApplicationContext => applicationContext ?? global::Android.App.Application.Context;

        public virtual Assembly ExecutableAssembly => GetType().Assembly;

        public string ExecutableNamespace => GetType().Namespace;

        public virtual IEnumerable<Assembly> AndroidViewAssemblies => new[] { ExecutableAssembly };

        public override void Initialize()
        {
            var ioc = Mvx.IoCProvider;
            ioc.RegisterSingleton<IMvxAndroidGlobals>(this);
            ioc.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
            MvxAndroidBindingBuilder.RegisterDefaults(MvxTargetBindingFactoryRegistry.Instance);
            FillTargetFactories(MvxTargetBindingFactoryRegistry.Instance);
            base.Initialize();
        }

        protected override IMvxViewPresenter CreateViewPresenter() => new MvxAndroidViewPresenter(AndroidViewAssemblies);

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }
    }

    public abstract class MvxAndroidSetup<TApplication> : MvxAndroidSetup where TApplication : MvxApplication, new()
    {
        protected override MvxApplication CreateApp() => new TApplication();
    }
}
