/*
 * Shows the payment-rejection confirmation view model as a fragment in content_frame of the main
 * host, added to the back stack with the Java name set by Register.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of a rejected subscription payment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionSuscripcionRechazarPagoConfirmacionView")]
    public class GestionSuscripcionRechazarPagoConfirmacionView : BaseFragment<GestionSuscripcionRechazarPagoConfirmacionViewModel>
    {
        /// <summary>
        /// Confirmation layout resource.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_gestion_suscripcion_rechazar_pago_confirmacion;
    }
}
