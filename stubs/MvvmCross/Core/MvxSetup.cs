// Stand-in for MvvmCross's MvxSetup: the start-up the host runs once. It registers logging, the
// host's view presenter, the view dispatcher over it, the view model loader and the navigation
// service, gives the host a chance to register its own services, loads the app's plugins and
// initializes the app; IMvxAppStart then opens the first view model.
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Core
{
    public abstract class MvxSetup
    {
        public virtual void Initialize()
        {
            var ioc = Mvx.IoCProvider;
            ioc.RegisterSingleton(CreateLoggerFactory());
            ioc.RegisterType(typeof(ILogger<>), typeof(Logger<>));

            var presenter = CreateViewPresenter();
            ioc.RegisterSingleton(presenter);
            var dispatcher = new MvxViewDispatcher(presenter);
            ioc.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            ioc.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(dispatcher);

            var app = CreateApp();
            var loader = new MvxViewModelLoader(app);
            ioc.RegisterSingleton<IMvxViewModelLoader>(loader);
            ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(loader, dispatcher, ioc));

            InitializeFirstChance(ioc);
            app.LoadPlugins(new MvxPluginManager());
            app.Initialize();
        }

        protected abstract MvxApplication CreateApp();

        protected abstract IMvxViewPresenter CreateViewPresenter();

        protected virtual ILoggerFactory CreateLoggerFactory() => NullLoggerFactory.Instance;

        /// <summary>Where the host registers its platform services, before the app initializes.</summary>
        protected virtual void InitializeFirstChance(IMvxIoCProvider iocProvider)
        {
        }
    }
}
