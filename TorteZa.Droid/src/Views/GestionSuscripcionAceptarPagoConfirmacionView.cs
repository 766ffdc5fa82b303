/*
 * Shows the subscription payment-acceptance confirmation view model as a fragment in the main
 * host's content_frame, added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of an accepted subscription payment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionSuscripcionAceptarPagoConfirmacionView")]
    public class GestionSuscripcionAceptarPagoConfirmacionView : BaseFragment<GestionSuscripcionAceptarPagoConfirmacionViewModel>
    {
        /// <summary>
        /// Layout resource supplied to the base fragment for this confirmation.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_gestion_suscripcion_aceptar_pago_confirmacion;
    }
}
