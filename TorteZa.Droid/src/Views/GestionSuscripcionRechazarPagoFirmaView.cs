using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a subscription payment's rejection, opened from the Bizum home.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionSuscripcionRechazarPagoFirmaView")]
    public class GestionSuscripcionRechazarPagoFirmaView : BaseFragment<GestionSuscripcionRechazarPagoFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_gestion_suscripcion_rechazar_pago_firma;
    }
}
