/*
 * Presents the external pension transfer detail view model in the content_frame of MainViewModel's
 * host, and adds it to the back stack so that leaving a later screen with Back brings it back.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The external pension transfer's data and documents, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PlanesPensionesTraspasoExternoDetalleView")]
    public class PlanesPensionesTraspasoExternoDetalleView : BaseFragment<PlanesPensionesTraspasoExternoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_planes_pensiones_traspaso_externo_detalle;
    }
}
