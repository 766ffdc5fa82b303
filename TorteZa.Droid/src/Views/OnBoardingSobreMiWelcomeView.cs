/*
 * Shows the about-me welcome view model as a fragment in onBoardingInterior of
 * OnBoardingMainViewModel's host, and records it on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Welcome to the "about me" step.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiWelcomeView")]
    public class OnBoardingSobreMiWelcomeView : BaseFragment<OnBoardingSobreMiWelcomeViewModel>
    {
        /// <summary>
        /// The layout supplied to BaseFragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_welcome_view;
    }
}
