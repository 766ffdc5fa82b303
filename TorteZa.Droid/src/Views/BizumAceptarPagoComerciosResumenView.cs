/*
 * Shows BizumAceptarPagoComerciosResumenViewModel in navHostFragment of the MainViewModel activity
 * with a back-stack entry, matching the presentation of its signing view.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of an accepted shop payment, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    [Register("torteza.droid.views.BizumAceptarPagoComerciosResumenView")]
    public class BizumAceptarPagoComerciosResumenView : BaseFragment<BizumAceptarPagoComerciosResumenViewModel>
    {
        /// <summary>
        /// The only member; the layout defines the whole summary.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizum_aceptar_pago_comercios_resumen;
    }
}
