/*
 * Shows the external pension transfer summary view model as a fragment in content_frame of
 * MainViewModel's host, pushed onto the back stack, using the layout named by FragmentId.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of the external pension transfer.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PlanesPensionesTraspasoExternoResumenView")]
    public class PlanesPensionesTraspasoExternoResumenView : BaseFragment<PlanesPensionesTraspasoExternoResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_planes_pensiones_traspaso_externo_resumen;
    }
}
