using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a pending document of the mailbox: its conditions and signers, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BuzonAsuntosPendientesDetalleView")]
    public class BuzonAsuntosPendientesDetalleView : BaseFragment<BuzonAsuntosPendientesDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.buzon_asuntos_pendientes_detalle_fragment;
    }
}
