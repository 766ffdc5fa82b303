/*
 * Shows the review step of a mobile top-up for RecargarTelefonoDetalleViewModel as a fragment of
 * MainViewModel. Unlike most views here, it is placed in mainLayoutDashboard rather than
 * content_frame, and it is added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of a mobile top-up, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainLayoutDashboard, addToBackStack: true)]
    [Register("torteza.droid.views.RecargarTelefonoDetalleView")]
    public class RecargarTelefonoDetalleView : BaseFragment<RecargarTelefonoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_recargar_telefono_detalle;
    }
}
