/*
 * Shows the payment-rejection failure view model as a fragment in the main host's content_frame,
 * added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The failure of a subscription payment's rejection.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionSuscripcionRechazarPagoErrorView")]
    public class GestionSuscripcionRechazarPagoErrorView : BaseFragment<GestionSuscripcionRechazarPagoErrorViewModel>
    {
        /// <summary>
        /// Layout resource for the rejection error, given to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_gestion_suscripcion_rechazar_pago_error;
    }
}
