/*
 * Onboarding fragment welcoming the user to the identity-document recognition step, placed in
 * onBoardingInterior under OnBoardingMainViewModel and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Welcome to the identity-document recognition step.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingReconocimientoWelcomeView")]
    public class OnBoardingReconocimientoWelcomeView : BaseFragment<OnBoardingReconocimientoWelcomeViewModel>
    {
        /// <summary>
        /// BaseFragment takes the recognition welcome layout from this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_reconocimiento_welcome_view;
    }
}
