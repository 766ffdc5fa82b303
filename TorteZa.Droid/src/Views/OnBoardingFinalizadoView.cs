using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The end of the onboarding, with the user name and keys.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingFinalizadoView")]
    public class OnBoardingFinalizadoView : BaseFragment<OnBoardingFinalizadoViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_finalizado_view;
    }
}
