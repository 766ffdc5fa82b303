/*
 * Welcome fragment of the community-administrator onboarding; it belongs to the
 * OnBoardingMainViewModel host, not MainViewModel, goes into its onBoardingInterior container and
 * is added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Welcome of the onboarding for community administrators.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingAdministradorComunidadesWelcomeView")]
    public class OnBoardingAdministradorComunidadesWelcomeView : BaseFragment<OnBoardingAdministradorComunidadesWelcomeViewModel>
    {
        /// <summary>
        /// BaseFragment gets the welcome layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_administrador_comunidades_welcome_view;
    }
}
