/*
 * Puts the external transfer signing view model in content_frame of MainViewModel's host, on the
 * back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the external pension transfer.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PlanesPensionesTraspasoExternoFirmaView")]
    public class PlanesPensionesTraspasoExternoFirmaView : BaseFragment<PlanesPensionesTraspasoExternoFirmaViewModel>
    {
        /// <summary>
        /// The layout resource passed to BaseFragment for this signing screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_planes_pensiones_traspaso_externo_firma;
    }
}
