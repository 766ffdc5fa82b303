using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The error of the residence check, to close the sign-up or try again.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiErrorServicioReconocimientoView")]
    public class OnBoardingSobreMiErrorServicioReconocimientoView : BaseFragment<OnBoardingSobreMiErrorServicioReconocimientoViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_error_servicio_reconocimiento_view;
    }
}
