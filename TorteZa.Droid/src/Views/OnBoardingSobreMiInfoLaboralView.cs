/*
 * Onboarding fragment for employment details, hosted under OnBoardingMainViewModel in
 * onBoardingInterior, so Back returns to the prior step.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The employment details.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiInfoLaboralView")]
    public class OnBoardingSobreMiInfoLaboralView : BaseFragment<OnBoardingSobreMiInfoLaboralViewModel>
    {
        /// <summary>
        /// BaseFragment takes the employment layout from this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_info_laboral_view;
    }
}
