using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The card picker with the switches that turn a card's uses on or off.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ApagarEncenderTarjetaView")]
    public class ApagarEncenderTarjetaView : BaseFragment<ApagarEncenderTarjetaViewModel>
    {
        protected override int FragmentId => Resource.Layout.apagar_encender_tarjeta_view;
    }
}
