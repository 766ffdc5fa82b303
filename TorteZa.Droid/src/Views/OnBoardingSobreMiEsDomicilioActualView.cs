/*
 * Onboarding fragment asking whether the given address is the current home, placed in
 * onBoardingInterior under OnBoardingMainViewModel with a back-stack entry.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Whether the address given is the current home.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiEsDomicilioActualView")]
    public class OnBoardingSobreMiEsDomicilioActualView : BaseFragment<OnBoardingSobreMiEsDomicilioActualViewModel>
    {
        /// <summary>
        /// This constant is generated from the current-home layout's file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_es_domicilio_actual_view;
    }
}
