/*
 * Welcome fragment of the mortgage-customer onboarding, shown in onBoardingInterior of the
 * OnBoardingMainViewModel host, with Back returning to the previous step.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Welcome of the onboarding for mortgage customers.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingHipotecasWelcomeView")]
    public class OnBoardingHipotecasWelcomeView : BaseFragment<OnBoardingHipotecasWelcomeViewModel>
    {
        /// <summary>
        /// BaseFragment reads the mortgage welcome layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_hipotecas_welcome_view;
    }
}
