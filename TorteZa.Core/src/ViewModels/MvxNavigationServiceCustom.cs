using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class MvxNavigationServiceCustom : MvxNavigationService, IMvxNavigationServiceCustom
    {
        public MvxNavigationServiceCustom(IMvxViewModelLoader viewModelLoader, IMvxViewDispatcher viewDispatcher, IMvxIoCProvider iocProvider)
            : base(viewModelLoader, viewDispatcher, iocProvider)
        {
        }

        /// <summary>The type name of the view model the presenter shows, null when it shows none.</summary>
        public string GetCurrentViewName()
        {
            return IocProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel?.GetType().Name;
        }
    }
}
