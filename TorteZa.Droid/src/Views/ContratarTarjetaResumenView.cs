using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a card's order once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratarTarjetaResumenView")]
    public class ContratarTarjetaResumenView : BaseFragment<ContratarTarjetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratar_tarjeta_resumen_view;
    }
}
