using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a card's uses once switched, with the operations still allowed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ApagarEncenderTarjetaResumenView")]
    public class ApagarEncenderTarjetaResumenView : BaseFragment<ApagarEncenderTarjetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.apagar_encender_tarjeta_resumen_view;
    }
}
