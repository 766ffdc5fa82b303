/*
 * Onboarding fragment asking consent to share social-security work data, hosted by
 * OnBoardingMainViewModel's activity in onBoardingInterior and kept on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The consent to share the social-security work data.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiConsentimientoTGSSView")]
    public class OnBoardingSobreMiConsentimientoTGSSView : BaseFragment<OnBoardingSobreMiConsentimientoTGSSViewModel>
    {
        /// <summary>
        /// The layout constant is generated from a file named in lowercase, tgss included.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_consentimiento_tgss_view;
    }
}
