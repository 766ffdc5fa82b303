using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a card's order before it is signed, with its pre-contract.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratarTarjetaDetalleView")]
    public class ContratarTarjetaDetalleView : BaseFragment<ContratarTarjetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratar_tarjeta_detalle_view;
    }
}
