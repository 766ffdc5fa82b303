using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a card movement, opened from the card's movements.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.MenuHomeContainer, true)]
    [Register("torteza.droid.views.TarjetasDetalleMovimientoView")]
    public class TarjetasDetalleMovimientoView : BaseFragment<TarjetasDetalleMovimientoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_tarjetas_detalle_mov;
    }
}
