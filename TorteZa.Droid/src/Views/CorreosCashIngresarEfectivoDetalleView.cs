using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a cash deposit before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashIngresarEfectivoDetalleView")]
    public class CorreosCashIngresarEfectivoDetalleView : BaseFragment<CorreosCashIngresarEfectivoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.CorreosCash_ingresar_detalle_view;
    }
}
