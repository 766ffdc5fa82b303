using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of the card picked for cancellation, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.AnularTarjetaDetalleView")]
    public class AnularTarjetaDetalleView : BaseFragment<AnularTarjetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.anular_tarjeta_detalle_view;
    }
}
