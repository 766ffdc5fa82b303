using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The personal data read from the identity document, to confirm.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiDatosPersonalesView")]
    public class OnBoardingSobreMiDatosPersonalesView : BaseFragment<OnBoardingSobreMiDatosPersonalesViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_datos_personales_view;
    }
}
