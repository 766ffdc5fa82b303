using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of switching a card's uses on or off.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ApagarEncenderTarjetaFirmaView")]
    public class ApagarEncenderTarjetaFirmaView : BaseFragment<ApagarEncenderTarjetaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.apagar_encender_tarjeta_firma_view;
    }
}
