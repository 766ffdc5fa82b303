/*
 * Onboarding fragment where a promotional code is entered or skipped, shown in onBoardingInterior
 * under OnBoardingMainViewModel with a back-stack entry.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The promotional code, entered or skipped.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiPromocionCodigoView")]
    public class OnBoardingSobreMiPromocionCodigoView : BaseFragment<OnBoardingSobreMiPromocionCodigoViewModel>
    {
        /// <summary>
        /// BaseFragment reads the promotional code layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_promocion_codigo_view;
    }
}
