using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The card, the purchase to pay in instalments and the deferral picked for it.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AplazarCompraTarjetaView")]
    public class AplazarCompraTarjetaView : BaseFragment<AplazarCompraTarjetaViewModel>
    {
        protected override int FragmentId => Resource.Layout.aplazar_compra_tarjeta_view;
    }
}
