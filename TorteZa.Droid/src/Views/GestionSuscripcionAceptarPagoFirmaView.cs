using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a subscription payment's acceptance, opened from the Bizum home.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionSuscripcionAceptarPagoFirmaView")]
    public class GestionSuscripcionAceptarPagoFirmaView : BaseFragment<GestionSuscripcionAceptarPagoFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_gestion_suscripcion_aceptar_pago_firma;
    }
}
