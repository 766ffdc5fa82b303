using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The financing terms and instalments of a card purchase's deferral, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AplazarCompraTarjetaDetalleView")]
    public class AplazarCompraTarjetaDetalleView : BaseFragment<AplazarCompraTarjetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.aplazar_compra_tarjeta_detalle_view;
    }
}
