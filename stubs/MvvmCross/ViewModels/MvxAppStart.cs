// Stand-in for MvvmCross's app start: navigates to the first view model the application named.
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    public interface IMvxAppStart
    {
        Task StartAsync();
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
    {
        public Task StartAsync() => Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<TViewModel>();
    }
}
