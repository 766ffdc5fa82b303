using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a subscription payment's cancellation, opened from the subscriptions.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionSuscripcionCancelarPagoDetalleView")]
    public class GestionSuscripcionCancelarPagoDetalleView : BaseFragment<GestionSuscripcionCancelarPagoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_gestion_suscripcion_cancelar_pago_detalle;
    }
}
