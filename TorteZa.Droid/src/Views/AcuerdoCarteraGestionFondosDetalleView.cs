/*
 * Hosts AcuerdoCarteraGestionFondosDetalleViewModel in a fragment shown in content_frame under the
 * MainViewModel activity; addToBackStack true lets Back leave the detail for the screen beneath
 * it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a fund inside a managed portfolio.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AcuerdoCarteraGestionFondosDetalleView")]
    public class AcuerdoCarteraGestionFondosDetalleView : BaseFragment<AcuerdoCarteraGestionFondosDetalleViewModel>
    {
        /// <summary>
        /// The only member of the class, so this layout defines the whole screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_acuerdo_cartera_gestion_fondos_detalle;
    }
}
