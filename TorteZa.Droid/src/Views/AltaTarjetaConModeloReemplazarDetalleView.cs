using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a card's replacement before it is signed, with the documents to download and accept.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.AltaTarjetaConModeloReemplazarDetalleView")]
    public class AltaTarjetaConModeloReemplazarDetalleView : BaseFragment<AltaTarjetaConModeloReemplazarDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.AltaTarjetaConModeloReemplazarDetalleView;
    }
}
