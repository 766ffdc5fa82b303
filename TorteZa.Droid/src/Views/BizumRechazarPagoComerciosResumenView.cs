/*
 * Fragment for the summary of a rejected shop payment, which MvvmCross places in navHostFragment
 * of the activity hosting MainViewModel and keeps on the back stack so Back leaves it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a rejected shop payment, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    [Register("torteza.droid.views.BizumRechazarPagoComerciosResumenView")]
    public class BizumRechazarPagoComerciosResumenView : BaseFragment<BizumRechazarPagoComerciosResumenViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizum_rechazar_pago_comercios_resumen;
    }
}
