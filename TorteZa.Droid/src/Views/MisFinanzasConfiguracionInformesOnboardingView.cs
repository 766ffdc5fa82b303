using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The reports' setting up of my finances' sign-up: period and products.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasConfiguracionInformesOnboardingView")]
    public class MisFinanzasConfiguracionInformesOnboardingView : BaseFragment<MisFinanzasConfiguracionInformesOnboardingViewModel>
    {
        protected override int FragmentId => Resource.Layout.MisFinanzasConfiguracionInformesOnboardingView;
    }
}
