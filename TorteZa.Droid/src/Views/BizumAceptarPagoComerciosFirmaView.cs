/*
 * Presents BizumAceptarPagoComerciosFirmaViewModel in navHostFragment of the MainViewModel
 * activity, using named attribute arguments; addToBackStack true keeps the previous screen
 * reachable with Back.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of accepting a shop's Bizum payment request.
    /// </summary>
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    [Register("torteza.droid.views.BizumAceptarPagoComerciosFirmaView")]
    public class BizumAceptarPagoComerciosFirmaView : BaseFragment<BizumAceptarPagoComerciosFirmaViewModel>
    {
        /// <summary>
        /// The layout uses the view_ prefix shared by the Bizum screens shown in navHostFragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizum_aceptar_pago_comercios_firma;
    }
}
