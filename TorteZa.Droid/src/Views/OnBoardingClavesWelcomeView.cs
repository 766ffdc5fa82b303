/*
 * Onboarding fragment welcoming the user to the keys step, placed in onBoardingInterior under
 * OnBoardingMainViewModel, so Back returns to the prior step.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Welcome to the access and signing keys step.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingClavesWelcomeView")]
    public class OnBoardingClavesWelcomeView : BaseFragment<OnBoardingClavesWelcomeViewModel>
    {
        /// <summary>
        /// BaseFragment reads the keys welcome layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_claves_welcome_view;
    }
}
