/*
 * Onboarding fragment for the home address, shown in onBoardingInterior of the
 * OnBoardingMainViewModel host and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The home address.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiDomicilioView")]
    public class OnBoardingSobreMiDomicilioView : BaseFragment<OnBoardingSobreMiDomicilioViewModel>
    {
        /// <summary>
        /// BaseFragment gets the address layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_domicilio_view;
    }
}
