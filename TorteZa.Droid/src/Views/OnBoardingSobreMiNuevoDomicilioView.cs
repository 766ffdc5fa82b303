using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The new home address and the date of the move.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiNuevoDomicilioView")]
    public class OnBoardingSobreMiNuevoDomicilioView : BaseFragment<OnBoardingSobreMiNuevoDomicilioViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_nuevo_domicilio_view;
    }
}
