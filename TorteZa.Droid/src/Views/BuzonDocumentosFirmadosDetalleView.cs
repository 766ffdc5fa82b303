using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a signed document: its conditions and signers, and its PDF.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BuzonDocumentosFirmadosDetalleView")]
    public class BuzonDocumentosFirmadosDetalleView : BaseFragment<BuzonDocumentosFirmadosDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.buzon_documentos_firmados_detalle_fragment;
    }
}
