using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a financed card purchase, opened from the card's movements.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.MenuHomeContainer, true)]
    [Register("torteza.droid.views.TarjetasDetalleFinanciacionMovimientoView")]
    public class TarjetasDetalleFinanciacionMovimientoView : BaseFragment<TarjetasDetalleFinanciacionMovimientoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_tarjetas_detalle_financiacion_mov;
    }
}
