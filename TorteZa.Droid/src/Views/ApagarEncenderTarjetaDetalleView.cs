using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a card's uses to switch on or off, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ApagarEncenderTarjetaDetalleView")]
    public class ApagarEncenderTarjetaDetalleView : BaseFragment<ApagarEncenderTarjetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.apagar_encender_tarjeta_detalle_view;
    }
}
