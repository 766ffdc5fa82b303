using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a cash withdrawal by mail before its cancellation is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashCancelarSacarEfectivoDetalleView")]
    public class CorreosCashCancelarSacarEfectivoDetalleView : BaseFragment<CorreosCashCancelarSacarEfectivoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.correoscash_cancelar_detalle_view;
    }
}
