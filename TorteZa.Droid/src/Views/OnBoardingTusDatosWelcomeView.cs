using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Welcome to the "your details" step: the requirements notice before the details are asked.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingTusDatosWelcomeView")]
    public class OnBoardingTusDatosWelcomeView : BaseFragment<OnBoardingTusDatosWelcomeViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_tus_datos_welcome_view;
    }
}
