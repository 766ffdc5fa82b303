/*
 * Shows the payment-cancellation signing view model as a fragment in the main host's
 * content_frame, added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a subscription payment's cancellation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionSuscripcionCancelarPagoFirmaView")]
    public class GestionSuscripcionCancelarPagoFirmaView : BaseFragment<GestionSuscripcionCancelarPagoFirmaViewModel>
    {
        /// <summary>
        /// Layout resource the base fragment receives for this signing screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_gestion_suscripcion_cancelar_pago_firma;
    }
}
