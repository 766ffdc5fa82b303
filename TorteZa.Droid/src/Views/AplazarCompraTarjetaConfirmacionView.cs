using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of a card purchase deferred in instalments, with its receipt.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AplazarCompraTarjetaConfirmacionView")]
    public class AplazarCompraTarjetaConfirmacionView : BaseFragment<AplazarCompraTarjetaConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.aplazar_compra_tarjeta_confirmacion_view;
    }
}
