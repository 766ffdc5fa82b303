/*
 * Hosts the validation wait screen in the onBoardingInterior container of
 * OnBoardingMainViewModel's host; because the back stack flag is set, Back from the next step
 * lands here again.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Shown while the customer's details are validated.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiValidandoView")]
    public class OnBoardingSobreMiValidandoView : BaseFragment<OnBoardingSobreMiValidandoViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_validando_view;
    }
}
