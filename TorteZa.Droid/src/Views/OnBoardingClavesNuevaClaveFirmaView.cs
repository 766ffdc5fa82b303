/*
 * Onboarding fragment where the signing key is typed twice, shown in the OnBoardingMainViewModel
 * host's onBoardingInterior and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing key, typed twice.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingClavesNuevaClaveFirmaView")]
    public class OnBoardingClavesNuevaClaveFirmaView : BaseFragment<OnBoardingClavesNuevaClaveFirmaViewModel>
    {
        /// <summary>
        /// BaseFragment takes the signing-key layout from this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_claves_nueva_clave_firma_view;
    }
}
