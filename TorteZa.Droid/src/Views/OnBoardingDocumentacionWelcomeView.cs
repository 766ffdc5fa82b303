/*
 * Onboarding fragment welcoming the user to the documentation step, hosted under
 * OnBoardingMainViewModel in onBoardingInterior and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Welcome to the documentation step.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingDocumentacionWelcomeView")]
    public class OnBoardingDocumentacionWelcomeView : BaseFragment<OnBoardingDocumentacionWelcomeViewModel>
    {
        /// <summary>
        /// This layout id is generated from the documentation welcome file's name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_documentacion_welcome_view;
    }
}
