/*
 * Onboarding fragment reporting a failed validation before recognition starts again, shown in the
 * OnBoardingMainViewModel host's onBoardingInterior and kept on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// A failed validation, before the recognition step starts again.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiFalloValidacionView")]
    public class OnBoardingSobreMiFalloValidacionView : BaseFragment<OnBoardingSobreMiFalloValidacionViewModel>
    {
        /// <summary>
        /// BaseFragment reads the validation-failure layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_fallo_validacion_view;
    }
}
