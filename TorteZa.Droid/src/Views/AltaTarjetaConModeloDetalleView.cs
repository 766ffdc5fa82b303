using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a new card before it is signed, with the documents to download and accept.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTarjetaConModeloDetalleView")]
    public class AltaTarjetaConModeloDetalleView : BaseFragment<AltaTarjetaConModeloDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.tarjeta_contratacion_alta_con_modelo_detalle;
    }
}
