/*
 * Presents the review step of a standing transfer's change as a MainViewModel fragment in
 * fragment_container, the container shared by the standing-transfer screens. The fragment is added
 * to the back stack, so Back returns to the edited form.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of a standing transfer's change, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasEditarDetalleView")]
    public class TransferenciasPeriodicasEditarDetalleView : BaseFragment<TransferenciasPeriodicasEditarDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_editar_detalle;
    }
}
