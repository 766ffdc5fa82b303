/*
 * Shows the payment-cancellation confirmation view model as a fragment in the main host's
 * content_frame; being on the back stack, Back leaves it for the previous screen.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of a cancelled subscription payment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionSuscripcionCancelarPagoConfirmacionView")]
    public class GestionSuscripcionCancelarPagoConfirmacionView : BaseFragment<GestionSuscripcionCancelarPagoConfirmacionViewModel>
    {
        /// <summary>
        /// Layout resource for this confirmation.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_gestion_suscripcion_cancelar_pago_confirmacion;
    }
}
