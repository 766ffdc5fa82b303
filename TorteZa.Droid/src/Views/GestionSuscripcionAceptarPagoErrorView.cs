/*
 * Shows the payment-acceptance failure view model as a fragment in content_frame of the main host,
 * placed on the back stack like the other subscription screens.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The failure of a subscription payment's acceptance.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionSuscripcionAceptarPagoErrorView")]
    public class GestionSuscripcionAceptarPagoErrorView : BaseFragment<GestionSuscripcionAceptarPagoErrorViewModel>
    {
        /// <summary>
        /// Error screen's layout resource.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_gestion_suscripcion_aceptar_pago_error;
    }
}
