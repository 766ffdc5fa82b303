/*
 * Onboarding fragment where the app access PIN is typed twice, placed in onBoardingInterior of the
 * OnBoardingMainViewModel host and kept on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The app access PIN, typed twice.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingClavesNuevaClaveAppView")]
    public class OnBoardingClavesNuevaClaveAppView : BaseFragment<OnBoardingClavesNuevaClaveAppViewModel>
    {
        /// <summary>
        /// The layout id is generated from this onboarding layout's file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_claves_nueva_clave_app_view;
    }
}
